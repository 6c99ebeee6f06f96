/*
 * Moves and tilts the input-driven object in FixedUpdate within movCameraMin and movCameraMax,
 * drains the static contagem while it is low, and ends it when shield reaches zero. Collisions and
 * triggers change shield, which also sets the width of the bar drawn in OnGUI. contagem and
 * posicaoJogador are static so other scripts read them without a reference, and Missoes.tentativas
 * is written to PlayerPrefs through Save.
 */
using System;
using UnityEngine;

[Serializable]
public class ControleJogador : MonoBehaviour {
	/// <summary>
	/// Shared gate: the shooting, tank and Tiger scripts act only while it is above zero; Start
	/// sets 100.
	/// </summary>
	[NonSerialized]
	public static float contagem;
	public GameObject UFOobj;
	public GameObject Soltar;
	public float veloc;
	[NonSerialized]
	public static Vector3 posicaoJogador;
	public GameObject Destruido;
	public float shield;
	public float novaPosicaoJogador;
	public Vector2 movCameraMax;
	public Vector2 movCameraMin;
	public float rotacaoEmY;
	public float tilt;
	public float LimiteVida;
	public GUISkin BarraVida;
	public float posX;
	public float posY;
	public float Altura;
	public float Largura;

	public virtual void Start () {	
	contagem = 100;
	LimiteVida = 100;
	shield = 110;
	}

	public virtual void FixedUpdate() {

		Save();

		posX = Screen.width/55;
		posY = Screen.height/20;
		Altura = Screen.height/26;
		// Bar width scales with shield over LimiteVida: a 1160-pixel-wide screen gives 200 at full
		// shield and 100 at shield 50.
		Largura = (Screen.width/5.8f) * (shield/ LimiteVida);

		posicaoJogador = transform.position;

		if(contagem > 0){
        float moveHorizontal = Input.GetAxis ("Horizontal");
        float moveVertical = Input.GetAxis ("Vertical");
        Vector3 movimento = new Vector3(moveHorizontal, moveVertical, 0);
        rigidbody.velocity = movimento * veloc; 

			transform.position = new Vector3(
			   	 Mathf.Clamp(transform.position.x, movCameraMin.x, movCameraMax.x),
			     transform.position.y,
			     transform.position.z);
			
			transform.position = new Vector3(
			     transform.position.x,
           		 Mathf.Clamp(transform.position.y, movCameraMin.y, movCameraMax.y),
			     transform.position.z);

			// rotacaoEmY moves toward 0 going right and toward 180 going left at 100 degrees per
			// second, and tilt keeps its last value when input stops; roll is velocity.x times
			// tilt, e.g. 20 times -0.3 gives -6 degrees.
			if(moveHorizontal > 0){
				rotacaoEmY += -100 * Time.deltaTime;
				tilt = -0.3f;
			}
			else if (moveHorizontal < 0){
				rotacaoEmY += 100 * Time.deltaTime;
				tilt =  0.3f;
			}

			rotacaoEmY = Mathf.Clamp (rotacaoEmY, 0, 180);
			rigidbody.rotation = Quaternion.Euler(0, rotacaoEmY, rigidbody.velocity.x * tilt);
		}

		// contagem loses one per physics step at or below y 15; with a 0.02 s step a full 100
		// drains in two seconds.
		if(transform.position.y <= 15){		
			contagem -= 1;
		}

		if(contagem <= 0){
			Destroy(rigidbody);

			Vector3 rotacaoAtual = transform.eulerAngles;
			rotacaoAtual.z = 0;
			transform.eulerAngles = rotacaoAtual;
			UFOobj.SetActive(true);
			Soltar.transform.DetachChildren();
		}

		// A negative UFO.tempo drops shield to 0, so the object is destroyed in this same step,
		// and the timer is reset to 5.
		if(UFO.tempo < 0){
			shield = 0;
			UFO.tempo = 5;
		}

		if(shield <= 0){
			Missoes.tentativas ++;
			Save();
			Instantiate(Destruido, transform.position, transform.rotation);
			Destroy(gameObject);
		}

		// Start's 110 is cut to 100 on the first step.
		if(shield > 100){
			shield = 100;
		}
	}

public virtual  void OnCollisionEnter (   Collision collision  ){
	if(collision.gameObject.tag == "GunInimigo"){
		shield -= 5;
		}
	if(collision.gameObject.tag == "FogueteInimigo"){
		shield -= 15;
		}
	}

public virtual void OnCollisionStay ( Collision collision  ){
	if(collision.gameObject.name == "tiger" || collision.gameObject.name == "Tanque"){
		shield -= 0.5f;
		}
	}

public virtual  void OnTriggerEnter (  Collider collision ){
	// Gas adds 10 at 99 or below and sets exactly 100 above that: 95 becomes 105, then the next
	// step caps it at 100.
	if(collision.gameObject.tag == "Gas"){
		if(shield <= 99){
			shield += 10;
			}
		else{
			shield = 100;
			}
		Destroy(collision.gameObject);
		}
	}

public virtual void OnGUI() {
    GUI.skin = BarraVida;
    GUI.Button(new Rect(posX,posY,Largura, Altura), " ");
}

public virtual void Save (){
		PlayerPrefs.SetInt("tentativas", Missoes.tentativas);
		PlayerPrefs.Save();
		}
}
