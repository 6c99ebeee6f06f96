/*
 * Plays its sound on spawn, then explodes and removes itself on the first collision. It is also
 * removed when more than 500 units from the Jogador-tagged object while an object named
 * ApacheJogador exists.
 */
using System;
using UnityEngine;

[Serializable]
public class FogueteTerraAr : MonoBehaviour {
	public GameObject explosion;
	public GameObject jogador;

	public virtual void Start () {
	jogador = GameObject.FindGameObjectWithTag("Jogador");
	audio.Play();
	}

	public virtual void Update () {
	if(GameObject.Find("ApacheJogador") != null){
		if(Vector3.Distance(jogador.transform.position, transform.position) > 500){
			Destroy(gameObject);
			}
		}
	}

	public virtual void OnCollisionEnter (Collision collision ){
		Instantiate(explosion, transform.position, transform.rotation);
		Destroy(gameObject);
	}

	public virtual void OnBecameInvisible (){}
}
