/*
 * Each frame the object faces PontoFinal and moves one unit forward while PontoFinal is shifted
 * one unit along its local -x. This continues until PontoFinal's world x is 500 or less, after
 * which the static chegou is set true.
 */
using System;
using UnityEngine;

[Serializable]
public class Jeep : MonoBehaviour {
	public GameObject PontoFinal;
	[NonSerialized]
	public static bool chegou;

	public virtual void Start () {
	}

	public virtual void Update () {
	
	transform.LookAt(PontoFinal.transform);

	if(PontoFinal.transform.position.x > 500){
		transform.Translate(0, 0, 1);
		PontoFinal.transform.Translate(-1, 0, 0);
		
	}
	else{
		chegou = true;

	}
	}
}
