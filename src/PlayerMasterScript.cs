using UnityEngine;

public class PlayerMasterScript : MonoBehaviour
{
    /// <summary>
    /// Not read or written by any script here.
    /// </summary>
    public float starAmount = 0.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
