/*
 * Patrols along world x between its start x and start x plus distPatrulha while contagem is above
 * zero, turning and rolling with its direction. Start sets five hit points, and it explodes into
 * explosao when they run out.
 */
using System;
using UnityEngine;

[Serializable]
public class Tiger : MonoBehaviour {
	public GameObject explosao;
	public int vidaTiger;
	public float distPatrulha;
	private float rotacaoEmY;
	[NonSerialized]
	public static float veloc;
	private int moveHorizontal;
	private float tilt;
	private float posicaoInicialX;

	public virtual void Start () {
		moveHorizontal = -1;
		rotacaoEmY = 0;
		vidaTiger = 5;
		veloc = 50;
		posicaoInicialX = transform.position.x;
	}

	public virtual void FixedUpdate () {

		Vector3 posicaoTiger = transform.position;

		if(ControleJogador.contagem > 0){

		// Direction flips only within 2 units of either end and otherwise stays: with start 100
		// and distPatrulha 50 it turns back between 148 and 152. At 50 per second and a 0.02 s
		// step it moves 1 unit per step, so it cannot skip the 4-unit band.
		if(posicaoTiger.x >= (posicaoInicialX - 2) && posicaoTiger.x <= (posicaoInicialX + 2)){
				moveHorizontal = 1;
		}
		else if(posicaoTiger.x >= (posicaoInicialX + distPatrulha - 2) && posicaoTiger.x <= (posicaoInicialX + distPatrulha + 2)){
				moveHorizontal = -1;
			}
		Vector3 movimento = new Vector3(moveHorizontal, 0, 0);
		rigidbody.velocity = movimento * veloc; 
		rigidbody.position = new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z);

			if(moveHorizontal > 0){
			tilt = 0.3f; //angulo da inclinacao
			rotacaoEmY += 100 * Time.deltaTime;
			}
			else if (moveHorizontal < 0){
			tilt = -0.3f; //angulo da inclinacao
			rotacaoEmY += -100 * Time.deltaTime;
		}

		// Heading moves toward 180 going +x and toward 0 going -x; roll is velocity.x times tilt,
		// 15 degrees either way at speed 50.
		rotacaoEmY = Mathf.Clamp (rotacaoEmY, 0, 180);
		rigidbody.rotation = Quaternion.Euler(0, rotacaoEmY, rigidbody.velocity.x * tilt);
		}
	}

public virtual void OnCollisionEnter (Collision collision){
		if(collision.gameObject.tag == "TiroJogadorGun"){
			vidaTiger--;
		}

		if(collision.gameObject.tag == "TiroJogadorFog"){
			vidaTiger -= 5;
		}	

		if(vidaTiger <= 0){
			Instantiate(explosao, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
