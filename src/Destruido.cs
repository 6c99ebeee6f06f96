/*
 * Pushes its object down with a constant force of 5 every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Destruido : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update () {
	rigidbody.AddForce(0, -5, 0);
	}
}
