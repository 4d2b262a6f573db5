/*
 * Delays a level-wide reset after a player death. RespawnCall schedules RespawnAllObjects, which
 * returns Hazard-tagged objects to spawn, destroys Hazard-tagged kill boxes, resets the player and
 * refills the owl timer.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnGUI()
    {
    }

    public void RespawnCall()
    {
        // Invoke looks the method up by its string name, so renaming RespawnAllObjects breaks this
        // silently. Each call schedules another reset.
        Invoke("RespawnAllObjects", 3.5f);
    }

    void RespawnAllObjects()
    {
        GameObject[] hazards;
        hazards = GameObject.FindGameObjectsWithTag("Hazard");
        GameObject thePlayer;
        thePlayer = GameObject.FindGameObjectWithTag("Player");
        GameObject theOwl;
        theOwl = GameObject.FindGameObjectWithTag("OwlTag");
        
        for(int i = 0; i < hazards.Length; i++)
        {
            if(hazards[i].GetComponent<RespawnGeneric>() != null)
                hazards[i].GetComponent<RespawnGeneric>().ResetToSpawn();
            
            if (hazards[i].GetComponent<KillBoxScript>() != null)
            {
                hazards[i].GetComponent<KillBoxScript>().DestroyOnRespawn();
            }
        }
        // The lookups above run at reset time. If no object is tagged Player or OwlTag, the calls
        // here throw.
        thePlayer.GetComponent<RespawnGeneric>().ResetToSpawn();
        theOwl.GetComponent<Enemy_OwlScript>().OwlTimerReset();
    }
}
