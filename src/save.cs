using UnityEngine;

[System.Serializable]
public class save : MonoBehaviour
{
    /// <summary>
    /// Static, so its value lasts across scene loads but not between game runs.
    /// </summary>
    [System.NonSerialized]
	public static int tentativa;

    // Use this for initialization
    public virtual void Start()
    {
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
    }
}
