/*
 * Fires a projectile on each G press while ControleJogador.contagem is above zero, with no
 * cooldown, pushing it along positive local x and ignoring the Jogador-tagged object's collider.
 */
using System;
using UnityEngine;

[Serializable]
public class AtirarMinigun : MonoBehaviour {
	public Transform projetilPrefab;
	public GameObject jogador;
	
	public virtual void Start () {
	jogador = GameObject.FindGameObjectWithTag("Jogador");
    }
	
	public virtual void Update () {
	if(ControleJogador.contagem > 0){
		if(Input.GetKeyDown("g")){
			Atirar();
		}
	}
    }

public virtual void Atirar (){
    Transform instanciaBala = Instantiate(projetilPrefab, transform.position, transform.rotation) as Transform;
	instanciaBala.rigidbody.AddRelativeForce(5000, 0, 0);
	Physics.IgnoreCollision(instanciaBala.collider, jogador.collider);
	}
}
