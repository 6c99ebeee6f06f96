/*
 * Gives the object 30 health. TiroJogadorGun hits cost 4 and TiroJogadorFog hits cost 15, so 8 gun
 * hits (30 down to -2) or 2 Fog hits destroy it.
 */
using UnityEngine;

[System.Serializable]
public class torreRadio : MonoBehaviour
{
	public int vidaRadio;

    // Use this for initialization
    public virtual void Start()
    {
		vidaRadio = 30;
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "TiroJogadorGun")
			vidaRadio -= 4;
		if (collision.gameObject.tag == "TiroJogadorFog")
			vidaRadio -= 15;
		if (vidaRadio <= 0)
			Destroy(this.gameObject);
    }
}
