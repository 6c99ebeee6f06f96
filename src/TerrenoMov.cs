using UnityEngine;

[System.Serializable]
public class TerrenoMov : MonoBehaviour
{
	public Vector3 posicaoInicial;
	
	public GameObject Terreno;
    // Use this for initialization
    public virtual void Start()
	{
	
	}
    
    // Update is called once per frame
    public virtual void Update()
    {
		//Movimento
		Terreno.transform.Translate(Vector3.left * Time.deltaTime);
    }
    
    //quando colide, volta pra posicao inicial
    public virtual void OnTriggerEnter(Collider other)
    {
        // Each trigger hit snaps the terrain back to its start point, which makes the scroll loop.
        Terreno.transform.position = posicaoInicial;
    }
}
