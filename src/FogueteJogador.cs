/*
 * Explodes on its first collision, spawning explosion and destroying itself. It is also removed
 * when more than 500 units from the Jogador-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class FogueteJogador : MonoBehaviour {
	public GameObject explosion;
	public GameObject jogador;

	public virtual void Start () {
	jogador = GameObject.FindGameObjectWithTag("Jogador");
	}

	public virtual void Update () {
	// The distance check is skipped while no object named ApacheJogador exists.
	if(GameObject.Find("ApacheJogador") != null){
		if(Vector3.Distance(jogador.transform.position, transform.position) > 500){
			Destroy(gameObject);
			}
		}
	}

	public virtual void OnCollisionEnter ( Collision collision  ){
		Instantiate(explosion, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
