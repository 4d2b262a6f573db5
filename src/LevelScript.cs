using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Debug hotkeys; scene names must match the build settings exactly or loading fails.
        if (Input.GetKeyDown(KeyCode.F1))
        {
            SceneManager.LoadScene("TitleScreen");
        }
        else if(Input.GetKeyDown(KeyCode.F2))
        {
            SceneManager.LoadScene("IntroScreen");
        }
        else if(Input.GetKeyDown(KeyCode.F3))
        {
            SceneManager.LoadScene("Level1");
        }
    }
}
