using UnityEngine;

/// <summary>
/// Its own Start hides the base Start, so respawnPos is never recorded and ResetToSpawn would send
/// this object to the origin.
/// </summary>
public class Respawn_Player : RespawnGeneric
{

	// Start is called before the first frame update
	void Start()
    {

    }

	// Update is called once per frame
	void Update()
    {

    }

}
