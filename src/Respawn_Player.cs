using UnityEngine;

/// <summary>
/// Declares no Start of its own, so RespawnGeneric's Start records the spawn pose that ResetToSpawn
/// returns to.
/// </summary>
public class Respawn_Player : RespawnGeneric
{

	// Update is called once per frame
	void Update()
    {

    }

}
