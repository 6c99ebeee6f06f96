/*
 * Plays playClip once on spawn, then a coroutine Start destroys the object five seconds later.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class Explosao : MonoBehaviour {
	public AudioClip playClip;

	public virtual IEnumerator Start () {
		audio.clip = playClip;
		audio.Play();
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
	}

	public virtual void Update () {
	}
}
