/*
 * Loads one of seven named scenes chosen by an integer code.
 */
using UnityEngine;

public class SwitchScenes : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Codes 0 to 6 map in order to Menu, Dialog, main, Lose, Instructions, Win2 and Credits, and
    /// any other number loads nothing. Each name must be a scene included in the build.
    /// </summary>
    public void changeScene(int sceneNum){
        if(sceneNum == 0){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        }
        if(sceneNum == 1){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Dialog");
        }
        if(sceneNum == 2){
            UnityEngine.SceneManagement.SceneManager.LoadScene("main");
        }
        if(sceneNum == 3){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Lose");
        }
        if(sceneNum == 4){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Instructions");
        }
        if(sceneNum == 5){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Win2");
        }
        if(sceneNum == 6){
            UnityEngine.SceneManagement.SceneManager.LoadScene("Credits");
        }
    }
}
