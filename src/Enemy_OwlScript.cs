/*
 * Runs a countdown that drains only while T is held and spawns a kill box at the player once it
 * reaches zero. Otherwise the timer refills at real-time speed and stops at its starting value. It
 * also loops the idle sprites. GameManagerScript calls OwlTimerReset during a respawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Enemy_OwlScript : MonoBehaviour
{

    public float owlTimer = 60.0f;
    private float owlTimerMax;
    private bool tickingDown = false;
    public List<Sprite> spritesIdle;
    public float frameRateAnimation = 24;
    float timerSecondAnimation = 1.0f;
    int idleCounter = 0;
    public GameObject owlKillBox;
    SpriteRenderer ownRenderer;

    // Start is called before the first frame update
    void Start()
    {
        owlTimerMax = owlTimer;
        ownRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.T))
        {
            OwlTimerTickDown();
        }
        // OwlTimerTickDown sets this flag earlier in the same Update, and it is cleared below.
        // Refilling is therefore skipped only in frames that drained the timer.
        if (!tickingDown)
        {
            owlTimer += Time.deltaTime;
            if (owlTimer >= owlTimerMax)
                owlTimer = owlTimerMax;
        }
        tickingDown = false;
        //<animation>
        timerSecondAnimation -= Time.deltaTime * frameRateAnimation;
        if(timerSecondAnimation <= 0.0f)
        {
            PlayIdleAnimation();
            timerSecondAnimation = 1.0f;
        }
        //</animation>
    }

    public void OwlTimerTickDown()
    {
        owlTimer -= Time.deltaTime;
        tickingDown = true;

        // No guard follows, so each call with the timer at or below zero spawns another kill box.
        if(owlTimer <= 0.0f)
        {
            GameObject theBunny = GameObject.FindGameObjectWithTag("Player");
            Instantiate(owlKillBox, theBunny.transform.position, theBunny.transform.rotation);
        }
    }

    public void OwlTimerReset()
    {
        owlTimer = owlTimerMax;
    }

    void PlayIdleAnimation()
    {
        ownRenderer.sprite = spritesIdle[idleCounter];
        idleCounter = idleCounter + 1;
        if (idleCounter >= spritesIdle.Count)
            idleCounter = 0;
    }
}
