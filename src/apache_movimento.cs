/*
 * Flies a helicopter from the arrow keys by writing posHeli, which starts at zero, into the
 * transform every frame. Right and left turn its yaw toward 0 or 180 at 120 degrees per second,
 * and horizontal movement rolls it toward -28.
 */
using UnityEngine;

[System.Serializable]
public class apache_movimento : MonoBehaviour
{
	public bool chkMovimento;
	
	public float rotacaoEmZ;
	
	public float rotacaoEmY;
	
	public float rotacaoMov = 20f;
	
	public float rotacaoEst = 18f;
	
	public Vector3 posHeli = Vector3.zero;

    // Use this for initialization
	public virtual void  Start ( )
	{
		rotacaoEmY = 0;
		rotacaoEmZ = 0;
	}
    
    // Update is called once per frame
    public virtual void  Update ( )
	{
		// Position steps happen per frame and are not scaled by deltaTime, so at 60 fps the right
		// arrow moves 90 units per second.
		if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.LeftArrow))
		{
			if (Input.GetKey (KeyCode.RightArrow))
			{
				posHeli.x += 1.5f;
				if (rotacaoEmY > 0)
				{
					rotacaoEmY -= 120f * Time.deltaTime;
					rotacaoEmY = Mathf.Clamp (rotacaoEmY, 0f, 180f);
				}
			}
			if (Input.GetKey (KeyCode.LeftArrow))
			{
				posHeli.x += -1.5f;
				if (rotacaoEmY < 180)
				{
					rotacaoEmY += 120f * Time.deltaTime;
					rotacaoEmY = Mathf.Clamp (rotacaoEmY, 0f, 180f);
				}
			}
			chkMovimento = true;
		}
		else
		{
			chkMovimento = false;
		}
		if (Input.GetKey (KeyCode.UpArrow))
		{
			posHeli.y += 0.8f;
		}
		if (Input.GetKey (KeyCode.DownArrow))
		{
			posHeli.y += -0.8f;
		}
		// Roll leans at 20 degrees per second while moving and returns at 18, so a full lean takes
		// 1.4 seconds.
		if (chkMovimento)
		{
			rotacaoEmZ -= rotacaoMov * Time.deltaTime;
			rotacaoEmZ = Mathf.Clamp (rotacaoEmZ, -28f, 0f);
		}
		else
		{
			rotacaoEmZ += rotacaoEst * Time.deltaTime;
			rotacaoEmZ = Mathf.Clamp (rotacaoEmZ, -28f, 0f);
		}
		transform.eulerAngles = new Vector3(0f, rotacaoEmY, rotacaoEmZ);
		transform.position = posHeli;
		Debug.Log (chkMovimento);
	}
}
