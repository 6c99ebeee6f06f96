/*
 * Runs the mission: a 300-second countdown, an attempts count read from PlayerPrefs, and objective
 * flags kept in statics so other scripts can read them. Once both target buildings are destroyed,
 * it shows the return point and the jeep. It then activates reinforcements while TorreRadio still
 * exists, or marks the second objective done.
 */
using UnityEngine;

[System.Serializable]
public class Missoes : MonoBehaviour
{
    [System.NonSerialized]
	public static float tempo;
    
	public TextMesh textoTempo;

    [System.NonSerialized]
	public static int tentativas;

    public TextMesh textoTentativas;

    [System.NonSerialized]
	public static bool objetivo1;

    [System.NonSerialized]
	public static bool objetivo2;

    [System.NonSerialized]
	public static bool objetivo3;

    [System.NonSerialized]
	public static bool destruidos;
    
    public GameObject PredioF1;
    
    public GameObject PredioF2;
    
    public GameObject Reforcos;

    public GameObject Volta;

    public GameObject jeep;
    
    // Use this for initialization
    public virtual void Start ( )
	{
		objetivo3 = true;
		objetivo1 = objetivo2 = destruidos = false;
		tentativas = PlayerPrefs.GetInt ("tentativas");
		tempo = 300f;
		textoTempo.text = tempo.ToString ("f2");
		textoTentativas.text = tentativas.ToString ();
	}
    
    // Update is called once per frame
    public virtual void Update ( )
	{
		// The shown time stops updating once the player object is gone or the time passes zero,
		// but tempo itself keeps falling.
		if (GameObject.Find ("ApacheJogador") != null && tempo >= 0f)
			textoTempo.text = tempo.ToString ("f2");
		tempo -= Time.deltaTime;
		textoTentativas.text = tentativas.ToString ();
		// The destruidos latch makes this block run only once.
		if (PredioF1 == null && PredioF2 == null && !destruidos)
		{
			objetivo1 = true;
			Volta.SetActive(true);
			jeep.SetActive(true);
			if (GameObject.Find ("TorreRadio") != null)
			{
				Reforcos.SetActive(true);
			}
			else
			{
				objetivo2 = true;
			}
			destruidos = true;
		}
		if (tentativas > 0 && tempo <= 0)
			Application.LoadLevel (3);
		if (ControleJogador.posicaoJogador.x <= 500)
			Application.LoadLevel (3);
		// While ApacheJogador is missing, the current scene reloads after 3 seconds.
		if (GameObject.Find ("ApacheJogador") == null)
			Invoke ("RestartScene", 3);
	}
    
    public virtual void RestartScene ( )
	{
		Application.LoadLevel (Application.loadedLevel);
	}
}
