/*
 * Overrides FadeInOut's Start and Update with empty bodies, so the inherited Awake still hides the
 * texture but no fade runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Janelas : FadeInOut {
	public GameObject Menu;
	public GameObject ScreenFader;

	public override void Start () {

	}

	public override void Update () {
	}

	public static void AbrirJanela ()  {		
	}	
}
