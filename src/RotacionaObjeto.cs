using UnityEngine;

[System.Serializable]
public class RotacionaObjeto : MonoBehaviour
{
    // Use this for initialization
    public virtual void  Start ( )
	{
	
	}
    
    // Update is called once per frame
    public virtual void  Update ( )
	{
		//Rotacao suave
		transform.Rotate(0.0f, 2.0f, 0.0f);
	}
}
