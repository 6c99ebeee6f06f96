/*
 * While an object named ApacheJogador exists, the object spins, dims sol and descends to y 100. It
 * then lights luz and counts the static tempo down, which ControleJogador turns into zero shield.
 * Otherwise it rises diagonally with luz off while sol brightens toward 0.2.
 */
using System;
using UnityEngine;

[Serializable]
public class UFO : MonoBehaviour {
	public Light sol;
	public Light luz;
	[NonSerialized]
	public static float tempo;

	public virtual void Start () {
		tempo = 5;
	}

	public virtual void Update () {
	transform.Rotate(0, 3, 0);
		if(GameObject.Find("ApacheJogador") != null){
		
			sol.intensity -= 0.005f; 
			
			if(transform.position.y > 100){
		
				transform.Translate(0, -1, 0);
			}
			else{	
		
				luz.intensity = 8;
				UFO.tempo -= Time.deltaTime;
			}
		}
		else{
	
			transform.Translate(1, 1, 0);	
			luz.intensity = 0;
			if(sol.intensity < 0.2f){
		
				sol.intensity += 0.002f;
			}
		}
	}
}
