/*
 * Fires a missile prefab on F or joystick button 3 while ControleJogador.contagem is above zero,
 * at most once per second, using the atirou flag that tempoAtirar raises and clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AtirarFoguete : MonoBehaviour {
	public GameObject missilPrefab;
	public GameObject jogador;
	public bool atirou;
	
	public virtual void Start () {
		jogador = GameObject.FindGameObjectWithTag("Jogador");
		atirou = false;
    }
	
	public virtual void Update () {
		if(ControleJogador.contagem > 0){
			if(Input.GetKeyDown("f") ||  Input.GetKeyDown(KeyCode.JoystickButton3)){
				if(atirou == false){
					Atirar();
				}
			}
		}
    }

public virtual void Atirar (){

	// StartCoroutine runs tempoAtirar up to its first yield at once, so atirou is already true
	// before the missile exists and any press in the next second is refused.
	StartCoroutine(tempoAtirar());
    GameObject instanciaBala = Instantiate(missilPrefab, transform.position, transform.rotation) as GameObject;
	instanciaBala.rigidbody.AddRelativeForce(-5000, 0, 0);
	Physics.IgnoreCollision(instanciaBala.collider, jogador.collider);
	audio.Play();
	}

public virtual  IEnumerator tempoAtirar (){
		atirou = true;
		yield return new WaitForSeconds(1);
		atirou = false;
	}
}
