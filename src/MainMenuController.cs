using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour
{
    public string sceneToLoad;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnStartButtonClicked()
    {
        // The name must be a scene in the build.
        SceneManager.LoadScene(sceneToLoad);
    }

    public void OnQuitButtonClicked()
    {
        // Quit is ignored in the Editor; the log shows the click.
        Application.Quit();
        Debug.Log("Quitting the game...");
    }
}
