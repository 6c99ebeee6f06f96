/*
 * Destroys its object on the first collision or when no camera renders it any longer.
 */
using System;
using UnityEngine;

[Serializable]
public class BalaJogador : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update () {
	}

public virtual  void OnCollisionEnter (   Collision collision  ){
	Destroy(gameObject);
}

public virtual  void OnBecameInvisible (){
	Destroy(gameObject);
	}
}
