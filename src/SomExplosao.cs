using UnityEngine;

[System.Serializable]
public class SomExplosao : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
	{
		// Plays once as soon as the object exists.
		audio.Play();
	}
    
    // Update is called once per frame
    public virtual void Update()
	{
	}
}
