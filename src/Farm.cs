using UnityEngine;

[System.Serializable]
public class Farm : MonoBehaviour
{

    public int vidaFarm;

    // Start is called before the first frame update
    public void Start()
    {
        vidaFarm = 15;
    }

    // Update is called once per frame
    public void Update()
    {

    }
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "TiroJogadorGun")
        {
            // Four gun shots are needed to bring the starting 15 down to zero or below.
            vidaFarm -= 4;
        }

        if (collision.gameObject.tag == "TiroJogadorFog")
        {
            vidaFarm -= 15;
        }

        // Checked after both tag tests, so the health values are 15, 11, 7, 3, then -1 on the
        // fourth gun shot, or at most 0 after one fire shot.
        if (vidaFarm <= 0)
        {
            Destroy(gameObject);
        }
    }
}
