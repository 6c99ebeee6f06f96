/*
 * Spins its object 2 degrees about local z every frame, so its speed follows frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class BarrelRot : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update () {

		transform.Rotate(0, 0, 2);
	}
}
