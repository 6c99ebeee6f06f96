/*
 * Unity component: a coroutine nudges a window toward one of two local positions and shows or
 * hides a follow-up GUI object, and a fade step moves the attached guiTexture colour toward
 * translucent black.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GUIFunctions : MonoBehaviour
{
	public float smoothTime = 0.3F;
	/// <summary>
	/// SmoothDamp velocity shared by every call, so it carries over between windows.
	/// </summary>
	Vector3 velocity = Vector3.zero;
	
	public void Start () {}
	
	public void Update () {}

	// Transição de janelas
	public IEnumerator transicaoJanela(GameObject janela, GameObject guiNext, int ocorrencia)
	{
		Vector3 targetPosition;
		if(ocorrencia == 0)
		{
			targetPosition = Vector3.zero;
		}
		else
		{
			targetPosition = new Vector3(20, 0, 0);
		}
		// One SmoothDamp step per call, not a loop, so it moves only part way.
		janela.transform.localPosition = Vector3.SmoothDamp(janela.transform.localPosition, targetPosition, ref velocity, smoothTime);
		
		if(ocorrencia == 0)
		{
			yield return new WaitForSeconds(5);
			guiNext.SetActive(true);
		}
		else
		{
			guiNext.SetActive(false);
		}
	}
		
	public void FadeToBlack(float fadeSpeed)
	{ 
		// Each call covers fadeSpeed times deltaTime of the remaining gap, so the fade needs
		// repeated per-frame calls.
		guiTexture.color = Color.Lerp(guiTexture.color, new Color(0f, 0f, 0f, 0.3f), fadeSpeed * Time.deltaTime);
	}
}
