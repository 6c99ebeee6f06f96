/*
 * Sets Missoes.objetivo3 on start, then every frame colors each of the three TextMesh labels green
 * or red from objetivo1, objetivo2 and objetivo3.
 */
using System;
using UnityEngine;

[Serializable]
public class Final : MonoBehaviour {
	public TextMesh obj1;
	public TextMesh obj2;
	public TextMesh obj3;

	public virtual void Start () {
	Missoes.objetivo3 = true;
	
	}

	public virtual void Update () {
	if(Missoes.objetivo1){
		obj1.color = Color.green;
	}
	else{
		obj1.color = Color.red;
	}

	if(Missoes.objetivo2){
		obj2.color = Color.green;
	}
	else{
		obj2.color = Color.red;
	}

	if(Missoes.objetivo3){
		obj3.color = Color.green;
	}
	else{
		obj3.color = Color.red;
	}
	
	}
}
