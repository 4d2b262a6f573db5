/*
 * Keeps a snake near its spawn point while it lunges at a nearby player. Inside strikingDistance
 * it is pushed toward the player. Outside that range it is stopped and eased home. Beyond
 * leashDistance from home it is pulled back and slowed. Touching the player freezes it as a
 * kinematic body.
 */
using UnityEngine;

public class Enemy_SnakeScript : MonoBehaviour
{

    private GameObject playerObject;
    private Transform playerTransform;
    public float strikingDistance = 8.0f;
    public float leashDistance = 1.7f;
    public float pullback = 0.5f;
    Vector3 homePosition;
    Rigidbody2D ownBod;

    // Start is called before the first frame update
    void Start()
    {
        playerObject = GameObject.FindGameObjectWithTag("Player");
        playerTransform = playerObject.GetComponent<Transform>();
        ownBod = gameObject.GetComponent<Rigidbody2D>();
        homePosition = transform.position;
    }
    private void FixedUpdate()
    {
        if(Mathf.Abs( (Vector2.Distance(playerTransform.position, transform.position)))  < strikingDistance  )
        {
            // Multiplying by -50 gives (player - snake) * 50, so the force grows with distance. At
            // 4 units away the force is 200.
            ownBod.AddForce(  (transform.position - playerTransform.position) * -50 );
        }
        else
        {
            gameObject.GetComponent<Rigidbody2D>().velocity *= 0.0f;
            // With pullback 0.5, the snake moves halfway home each physics step. A distance of 1
            // becomes 0.5, then 0.25.
            transform.position = transform.position * pullback + homePosition * (1.0f - pullback);
        }
        if (Mathf.Abs( (Vector2.Distance(homePosition, transform.position)))  > leashDistance  )
        {
            transform.position = transform.position * pullback + homePosition * (1.0f - pullback);
            gameObject.GetComponent<Rigidbody2D>().velocity *= 0.2f;
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            ownBod.bodyType = RigidbodyType2D.Kinematic;
            ownBod.velocity *= 0.0f;
        }
    }
}
