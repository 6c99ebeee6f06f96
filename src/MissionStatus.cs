/*
 * Shows the mission result every frame: Mission Failed and the objNext window when no Missoes
 * objective is set, otherwise Mission Complete and objOptions. It then reads keys for whichever
 * window is active.
 */
using System;
using UnityEngine;

[Serializable]
public class MissionStatus : GUIFunctions {
	public GameObject objStatus;
	public GameObject objOptions;
	public GameObject objWinStatus;
	public GameObject objNext;
	public GUIText guiTexto;
	public GameObject txtCompleto1;
	public GameObject txtCompleto2;
	public GameObject txtCompleto3;

	public virtual void Start () {
	}

	public virtual void Update () {
	if(!Missoes.objetivo1 && !Missoes.objetivo2 && !Missoes.objetivo3){
		guiTexto.text = "Mission Failed";
		// A new transicaoJanela coroutine is started on every frame this runs.
		StartCoroutine(transicaoJanela(objStatus, objNext, 0));
		}
	else{
		guiTexto.text = "Mission Complete";
		StartCoroutine(transicaoJanela(objStatus, objOptions, 0));
		}

	// Y loads scene index 2 and N loads 0 while objOptions is active; Space loads 0 from objNext.
	if(objOptions.activeInHierarchy){
		if(Input.GetKeyDown(KeyCode.Y)){
			Application.LoadLevel(2);
		}
		else if(Input.GetKeyDown(KeyCode.N)){
			Application.LoadLevel(0);
		}
	}
	else if(objNext.activeInHierarchy){
		if(Input.GetKeyDown(KeyCode.Space)){
			Application.LoadLevel(0);
		}
	}
	}
}
