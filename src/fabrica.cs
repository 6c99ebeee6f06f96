/*
 * Gives the object 50 health, which drops by 10 for each TiroJogadorFog hit and by 1 for each
 * TiroJogadorGun hit. It is destroyed at zero, after 5 Fog hits or 50 gun hits.
 */
using UnityEngine;

[System.Serializable]
public class fabrica : MonoBehaviour
{
	public int vidaFabrica;
    // Use this for initialization
    public virtual void Start()
    {
		vidaFabrica = 50;
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
    
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
         if (collision.gameObject.tag == "TiroJogadorFog")
			vidaFabrica -= 10;
		if (collision.gameObject.tag == "TiroJogadorGun")
			vidaFabrica--;
		if (vidaFabrica <= 0)
			Destroy(this.gameObject);
    }
}
