/*
 * Fires objMissil every two seconds, starting two seconds after Start, toward
 * ControleJogador.posicaoJogador when it lies within 300 units on x. Player shots reduce
 * vidaTanque until the object explodes.
 */
using System;
using UnityEngine;

[Serializable]
public class Tanque : MonoBehaviour {
	public GameObject objMissil;
	public GameObject explosion;
	public int vidaTanque;
	public Vector3 posiTanque;

	public virtual void Start () {
	// Range and side checks use this Start position, not the current one.
	posiTanque = transform.position;
	InvokeRepeating("Atirar", 2, 2);
	}

	public virtual void Update () {
	}

	public virtual void Atirar (){
		if(ControleJogador.contagem > 0){
			if(GameObject.Find("ApacheJogador") != null){
		
				// Side comes from comparing x: with the tank at 1000 and the player at 800, the
				// gap is 200, so force -5000 is used; at 1300 the gap of 300 is not below 300 and
				// nothing fires; equal x never fires.
				if(ControleJogador.posicaoJogador.x < posiTanque.x && Mathf.Abs(posiTanque.x - ControleJogador.posicaoJogador.x) < 300   ){
					GameObject instanciaMissil = Instantiate(objMissil,transform.position,transform.rotation) as GameObject; 
					// Each side pushes the missile along local x towards the player, with a slight lift.
					instanciaMissil.rigidbody.AddRelativeForce(-5000, 200, 0);
				}

				else if(ControleJogador.posicaoJogador.x > posiTanque.x && Mathf.Abs(posiTanque.x - ControleJogador.posicaoJogador.x) < 300 ){
					GameObject instanciaMissil = Instantiate(objMissil,transform.position,transform.rotation) as GameObject; 
					instanciaMissil.rigidbody.AddRelativeForce(5000, 200, 0);
				}
			}
		}
	}

public virtual  void OnCollisionEnter ( Collision collision  ){
	
	  if(collision.gameObject.tag == "TiroJogadorGun"){
		vidaTanque -= 20;
	}

	// A rocket takes 100 and a gun round 20, so with vidaTanque at 100 one rocket or five gun hits
	// destroy it.
	if(collision.gameObject.tag == "TiroJogadorFog"){
		vidaTanque -= 100;
	}

	if(vidaTanque <= 0){
		Instantiate(explosion, transform.position, transform.rotation);
		Destroy(gameObject);
	}
	}
}
