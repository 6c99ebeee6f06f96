/*
 * Steps through two briefing windows and then loads scene 2. Status 0 runs transicaoJanela on the
 * first window. Space while objNext1 is active sets status 1, which runs it on both windows. Space
 * while objNext2 is active sets status 2, which loads after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TelaMissao : GUIFunctions
{
	int status;
	
	public GameObject Janela1;
	
	public GameObject Janela2;
    
    public GameObject objNext1;

    public GameObject objNext2;

    // Use this for initialization
    public virtual void  Start ( )
	{
		status = 0;
	}
    
    // Update is called once per frame
    public virtual void  Update ( )
	{
		if (status == 0)
		{
			StartCoroutine (transicaoJanela(Janela1, objNext1, 0));
		}
		else
		{
			if (status == 1)
			{
				StartCoroutine (transicaoJanela(Janela1, objNext1, 1));
				StartCoroutine (transicaoJanela(Janela2, objNext2, 0));
			}
			else
			{
				if (status == 2)
				{
					StartCoroutine (transicaoJanela(Janela2, objNext2, 1));
					StartCoroutine (CarregarFase());
				}
			}
		}
		if (objNext1.activeSelf && Input.GetKeyDown (KeyCode.Space))
		{
			status = 1;
		}
		else
		{
			if (objNext2.activeSelf && Input.GetKeyDown (KeyCode.Space))
			{
				status = 2;
			}
		}
	}

	public virtual IEnumerator CarregarFase()
	{
		yield return new WaitForSeconds (1);
		Application.LoadLevel (2);
	}
}
