/*
 * Starts its sound and spins about local y by an angle fixed once at Start: deltaTime 0.02 gives
 * 20 degrees every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class RotorSuperior : MonoBehaviour {
	public float rotacao;

	public virtual void Start () {
	rotacao = 1000 * Time.deltaTime;
	audio.Play();
	}

	public virtual void Update () {
	transform.Rotate(0, rotacao, 0);
	}
}
