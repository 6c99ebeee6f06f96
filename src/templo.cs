/*
 * Gives the object 30 health, which drops by 10 for each TiroJogadorFog hit and by 1 for each
 * TiroJogadorGun hit. This means 3 Fog hits or 30 gun hits destroy it.
 */
using UnityEngine;

[System.Serializable]
public class templo : MonoBehaviour
{
	public int vidaIgreja;

    // Use this for initialization
    public virtual void Start()
    {
		vidaIgreja = 30;
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "TiroJogadorFog")
			vidaIgreja -= 10;
		if (collision.gameObject.tag == "TiroJogadorGun")
			vidaIgreja--;
		if (vidaIgreja <= 0)
			Destroy(this.gameObject);
    }
}
