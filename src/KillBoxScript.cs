using UnityEngine;

public class KillBoxScript : MonoBehaviour
{
    GameObject itself;
    // Start is called before the first frame update
    void Start()
    {
        itself = gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called during respawn so spawned kill boxes are removed and do not pile up.
    /// </summary>
    public void DestroyOnRespawn()
    {
        Destroy(this.gameObject);
    }
}
