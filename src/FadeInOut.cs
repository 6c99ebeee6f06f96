/*
 * Covers the screen with a GUITexture that Awake makes clear and hidden; each Update shows it and
 * eases its color toward black at alpha 0.3.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour {

	public virtual void Awake () {
	guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	guiTexture.color = Color.clear;
	guiTexture.enabled = false;
	}

	public virtual void Start () {
	}

	public virtual void Update () {
	guiTexture.enabled = true;
	FadeToBlack(1.5f);
	}

public virtual void FadeToBlack  (float fadeSpeed ){

	// Lerp moves a fraction of the remaining gap each frame, so alpha nears 0.3 without reaching
	// it exactly.
	guiTexture.color = Color.Lerp(guiTexture.color, new Color(0, 0, 0, 0.3f), fadeSpeed * Time.deltaTime);
}
}
