/*
 * Fires a sonar particle burst when Space is held, the player is alive and the cooldown has run
 * out. Each burst restarts a cooldown of sonarInterval, counted in physics steps. Update keeps the
 * mask at its original scale times sonarScale.
 */
using UnityEngine;

public class PlayerSonarScript : MonoBehaviour
{
    public float maxSonarScale = 12.0f;
    public float sonarGrowSpeed = 1.1f;
    public float sonarShrinkSpeed = 0.99f;
    public float defaultSonarSize = 1.0f;
    public float sonarInterval = 2.0f;

    float sonarScale;
    bool canSonar;

    public GameObject sonarParticle;
    ParticleSystem sonarSystem;

    public GameObject sonarMask;
    Vector3 originalSize;

    float sonarTimer;

    // Start is called before the first frame update
    void Start()
    {
        sonarScale = 1.0f;
        canSonar = true;
        sonarTimer = 0.0f;
        originalSize = sonarMask.transform.localScale;
        sonarSystem = sonarParticle.GetComponent<ParticleSystem>();
    }

    // FixedUpdate is called once per phys timestep
    void FixedUpdate()
    {
        // The death flag from PlayerFlyScript on the same object blocks sonar while the player is
        // dead.
        if(Input.GetKey(KeyCode.Space) && canSonar && !gameObject.GetComponent<PlayerFlyScript>().SendDeathVar())
        {
            sonarSystem.Play();
            canSonar = false;
            sonarTimer = sonarInterval;
        }
        else
        {
            // The timer starts at 0, so it drops below zero once and then stops. With an interval
            // of 2.0 and a fixedDeltaTime of 0.02, the cooldown lasts 100 steps.
            if(sonarTimer >= 0.0f)
            {
                sonarTimer -= Time.fixedDeltaTime;
                if(sonarTimer <= 0.0f)
                    canSonar = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        sonarMask.transform.localScale = originalSize * sonarScale;
    }

    bool GiveCanSonar()
    {
        return canSonar;
    }
}
