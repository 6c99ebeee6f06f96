/*
 * Makes an object shoot while the Jogador-tagged object is inside its trigger: entering schedules
 * SpawnObject every two seconds after a two-second delay, and leaving cancels it.
 */
using System;
using UnityEngine;

[Serializable]
public class AtirarInimigo : MonoBehaviour {
	public GameObject objBala;

	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void SpawnObject ()  {
		GameObject instanciaBala = Instantiate(objBala,transform.position,transform.rotation) as GameObject; 
		instanciaBala.rigidbody.AddRelativeForce(-2000, 0, 0);
		
		// The bullet ignores this object's own collider so it does not hit the shooter as it
		// spawns.
		Physics.IgnoreCollision(instanciaBala.collider, collider);
	}

	public virtual void OnTriggerEnter ( Collider collision   ){
		Debug.Log(collision.gameObject.tag);

		if(ControleJogador.contagem > 0){

			if(collision.gameObject.tag == "Jogador"){
				// contagem is checked only at entry, so a later drop to zero does not stop the
				// repeat.
				InvokeRepeating("SpawnObject", 2, 2);
			}
		}
	}

	public virtual void OnTriggerExit (Collider collision ){
		if(collision.gameObject.tag == "Jogador"){
			CancelInvoke("SpawnObject");
		}
	}
}
