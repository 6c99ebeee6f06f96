/*
 * Tracks a structure's hit points in vida: a TiroJogadorFog collision takes 5 and a TiroJogadorGun
 * collision takes 1. Once vida is at or below zero, Update spawns explosion and destroys the
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class Construcoes : MonoBehaviour {
	public int vida;
	public GameObject explosion;
	public GameObject Barrel;

	public virtual void Start () {
	}

	public virtual void Update () {
	Vector3 pos = new Vector3();

	if(vida <= 0){
		Instantiate(explosion, transform.position, transform.rotation);
			// Only objects named exactly Fabrica or astronoSite also drop a Barrel 20 units above
			// their position.
			if(gameObject.name == "Fabrica" ||  gameObject.name == "astronoSite"){
				pos = transform.position;
				pos.y = pos.y + 20;
				Instantiate(Barrel, pos, Barrel.transform.rotation);
			}
		Destroy(gameObject);
	}
	}

public virtual  void OnCollisionEnter ( Collision collision ){

	if(collision.gameObject.tag == "TiroJogadorFog"){
		vida -= 5;
	}

	if(collision.gameObject.tag == "TiroJogadorGun"){
		vida--;
	}
	}
}
