/*
 * Gives the object 60 health. Gun shots cost 5 and TiroJogadorFog shots cost 15, so 12 gun hits, 4
 * Fog hits, or a mix reaching zero destroy it.
 */
using UnityEngine;

[System.Serializable]
public class astronoSite : MonoBehaviour
{
    public int vidaAstrono;
    
    // Use this for initialization
    public virtual void Start()
    {
		vidaAstrono = 60;
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "TiroJogadorGun")
			vidaAstrono -= 5;
		if (collision.gameObject.tag == "TiroJogadorFog")
			vidaAstrono -= 15;
		if (vidaAstrono <= 0)
			Destroy(this.gameObject);
    }
}
