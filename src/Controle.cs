using UnityEngine;

[System.Serializable]
public class Controle : MonoBehaviour
{
    [System.NonSerialized]
	public static Vector3 posi;
    // Use this for initialization
    public virtual void Start()
	{
	
	}
    
    // Update is called once per frame
    public virtual void Update()
    {
		// Shares the position before this frame's forces are applied.
		posi = transform.position;
		if (Input.GetKey (KeyCode.UpArrow))//cima
			rigidbody.AddForce (0, 40, 0);
		if (Input.GetKey (KeyCode.DownArrow))//baixo
			rigidbody.AddForce (0, -40, 0);
		if (Input.GetKey (KeyCode.RightArrow))//direita
			rigidbody.AddForce (50, 0, 0);
		if (Input.GetKey (KeyCode.LeftArrow))//esquerda
			rigidbody.AddForce (-50, 0, 0);
    }
}
