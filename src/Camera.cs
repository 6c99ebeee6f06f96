/*
 * Eases the camera toward the Jogador-tagged object with SmoothDamp while an object named
 * ApacheJogador or ApacheJogador(Clone) exists, inside limiteMin and limiteMax. Horizontal input
 * builds a sideways look-ahead offset, visaoX, which decays to zero once the keys are released.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera : MonoBehaviour {
	public float margemX = 1;
	public float margemY = 1;
	public float alcanceX = 2;
	public float alcanceY = 2;
	public Vector2 limiteMin;
	public Vector2 limiteMax;
	public float visaoX;
	public float smoothTime = 0.3f;
	private Vector3 velocity = Vector3.zero;
	private Transform jogador;

	public virtual void Start () {
	jogador = GameObject.FindGameObjectWithTag ("Jogador").transform;
	visaoX = 0;
	}

	public virtual bool VerificaMargemX ()  {
		return Mathf.Abs(transform.position.x - jogador.position.x) > margemX;
	}
	
	public virtual bool VerificaMargemY ()  {
		return Mathf.Abs(transform.position.y - jogador.position.y) > margemY;
	}

	public virtual void Update () {
		if(GameObject.Find("ApacheJogador") != null || GameObject.Find("ApacheJogador(Clone)")){
			SegueJogador ();
		}
	}

	public virtual void SegueJogador () {
		var x = transform.position.x;
		var y = transform.position.y;

		// Holding right raises visaoX by 40 per second up to 100; holding left lowers it the same
		// way down to -100.
		if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)){
			visaoX += 40 * Time.deltaTime;
			visaoX = Mathf.Clamp(visaoX, -100, 100);
		}
		else if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)){
			visaoX -= 40 * Time.deltaTime;
			visaoX = Mathf.Clamp(visaoX, -100, 100);
		}
		else if(visaoX > 0){
			visaoX -= 60 * Time.deltaTime;
			visaoX = Mathf.Clamp(visaoX, 0, 100);
		}
		else if(visaoX < 0){
			visaoX += 60 * Time.deltaTime;
			visaoX = Mathf.Clamp(visaoX, -100, 0);
		}
		
		x = jogador.position.x + (2 * Time.deltaTime);
		y = jogador.position.y + (2 * Time.deltaTime);

		// The offset is added before clamping, so near level edges the limits override the
		// look-ahead.
		x = Mathf.Clamp (x + visaoX, limiteMin.x, limiteMax.x);
		y = Mathf.Clamp (y, limiteMin.y, limiteMax.y);

		// velocity must persist between frames because SmoothDamp updates it by reference.
		transform.position = Vector3.SmoothDamp(transform.position, new Vector3(x, y, transform.position.z), ref velocity, smoothTime);
	}
}
