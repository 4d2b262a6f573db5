/*
 * Stores the pose from Start and restores it in ResetToSpawn. It also zeroes velocity and makes
 * any Rigidbody2D Dynamic again. For the Player, it re-enables the collider and movement through
 * SuccessfullyRespawned.
 */
using UnityEngine;

public class RespawnGeneric : MonoBehaviour
{
	protected Vector3 respawnPos;
	protected Quaternion respawnRot;

    // Start is called before the first frame update
    protected void Start()
    {
		respawnPos = transform.position;
		respawnRot = transform.rotation;
    }

    // Update is called once per frame
    protected void Update()
    {

    }

	public void ResetToSpawn()
	{
		transform.position = respawnPos;
		transform.rotation = respawnRot;
		if(gameObject.GetComponent<Rigidbody2D>() != null)
		{
			gameObject.GetComponent<Rigidbody2D>().velocity *= 0.0f;
			gameObject.GetComponent<Rigidbody2D>().bodyType= RigidbodyType2D.Dynamic;
		}
		if(gameObject.tag == "Player")
		{
			gameObject.GetComponent<PlayerFlyScript>().SuccessfullyRespawned();
		}
	}
}
