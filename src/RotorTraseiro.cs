/*
 * Spins about local x by an angle fixed once at Start from that frame's deltaTime, e.g. 0.02 gives
 * 20 degrees per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class RotorTraseiro : MonoBehaviour {
	public float rotacao;

	public virtual void Start () {
	rotacao = 1000 * Time.deltaTime;
	}

	public virtual void Update () {
	transform.Rotate(rotacao, 0, 0);
	}
}
