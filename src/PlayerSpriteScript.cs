/*
 * Advances the player sprite one frame per 1/frameRateAnimation seconds. It loops the idle frames,
 * or plays the boom frames once after Space. When the boom finishes, idle resumes from its first
 * frame. PlayerFlyScript calls SpriteFlipperFunc each physics step to mirror the sprite by
 * horizontal velocity.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSpriteScript : MonoBehaviour
{
    public float frameRateAnimation = 24;
    float timerSecondAnimation = 1.0f;
    public List<Sprite> spritesIdle;
    public List<Sprite> spritesBoom;
    int idleCounter = 0;
    int boomCounter = 0;
    bool boomPlaying = false;
    SpriteRenderer ownRenderer;

    // Start is called before the first frame update
    void Start()
    {
        ownRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        timerSecondAnimation -= Time.deltaTime * frameRateAnimation;
        if(timerSecondAnimation <= 0.0f)
        {
            if(boomPlaying == false)
                PlayIdleAnimation();
            else
                PlayPuffAnimation();
            timerSecondAnimation = 1.0f;
        }
        // This is checked after the frame advance, so the boom's first frame appears on the next
        // tick. Pressing Space during a boom does not rewind boomCounter.
        if(Input.GetKeyDown(KeyCode.Space))
            boomPlaying = true;
    }

    private void FixedUpdate()
    {

    }

    void PlayIdleAnimation()
    {
        ownRenderer.sprite = spritesIdle[idleCounter];
        idleCounter = idleCounter + 1;
        if (idleCounter >= spritesIdle.Count)
            idleCounter = 0;
    }
    void PlayPuffAnimation()
    {
        ownRenderer.sprite = spritesBoom[boomCounter];
        boomCounter++;
        if(boomCounter >= spritesBoom.Count)
        {
            boomCounter = 0;
            idleCounter = 0;
            boomPlaying = false;
        }
    }
    public void SpriteFlipperFunc(int flipperVar)
    {
        Vector3 theVector3;
        theVector3 = gameObject.transform.localScale;
        // Taking the absolute value makes the sign absolute rather than toggled. For example, x=2
        // with -1 gives -2, and -1 again still gives -2.
        theVector3.x = Mathf.Abs(theVector3.x) * flipperVar;
        gameObject.transform.localScale = theVector3;
    }
}
