using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerFlyScript : MonoBehaviour
{
    public float batSpeed = 0.0f;
    Rigidbody2D ownBody;
    bool deathVar = false;

    public GameObject spriteManager;
    PlayerSpriteScript spriteControllerScript;

// Start is called before the first frame update
void Start()
    {
        ownBody = gameObject.GetComponent<Rigidbody2D>();
        spriteControllerScript = spriteManager.GetComponent<PlayerSpriteScript>();
    }

    // FixedUpdate is called once per phys-Timestep
    void FixedUpdate()
    {
        // Input is ignored while dead, but the facing still follows velocity during the death
        // fall.
        if(deathVar == false)
            PlayerMoveFunction();
        if(ownBody.velocity.x < 0)
        {
            spriteControllerScript.SpriteFlipperFunc(-1);
        }
        else
        {
            spriteControllerScript.SpriteFlipperFunc(1);
        }
    }

    void PlayerMoveFunction()
    {
        //downspeed and upspeed affect the velocity of different speeds to make the floatier when jumping and faster when descending
        float downSpeed = 1.4f;
        float upSpeed = 0.6f;

        //this function uses both arrow keys and wasd inputs
        float movementHori = Input.GetAxis("Horizontal") * batSpeed;
        float movementVert = Input.GetAxis("Vertical") * batSpeed;

        //if the bunny is moving up it will push up, vis versa for down
        if (movementVert > 0.0f)
            movementVert *= upSpeed;
        else
            movementVert *= downSpeed;
            
        Vector2 motionBox = new Vector2(movementHori, movementVert);
        ownBody.AddForce(motionBox);
    }

    /// <summary>
    /// Undoes what a death sets: input, collider and the near-zero gravity used while flying all
    /// come back.
    /// </summary>
    public void SuccessfullyRespawned()
    {
        deathVar = false;
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        ownBody.gravityScale = 0.01f;
    }

    public bool SendDeathVar()
    {
        return deathVar;
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // Both hazards and the owl kill on contact.
        if(other.gameObject.tag == "Hazard" || other.gameObject.tag == "OwlTag")
        {
            deathVar = true;
            GameObject managerObject;

            managerObject = GameObject.FindGameObjectWithTag("GameController");
            GameManagerScript managerScript = managerObject.GetComponent<GameManagerScript>();
            managerScript.RespawnCall();
            // Velocity is cleared first, so the upward bump starts from rest.
            ownBody.velocity *= 0.0f;
            ownBody.AddForce(new Vector2(0.0f, 300.0f));
            // The collider is disabled so the falling body passes through everything and cannot
            // trigger another death until respawn.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;

            ownBody.gravityScale = 1.0f;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Gud Star Spot");
    }
}
