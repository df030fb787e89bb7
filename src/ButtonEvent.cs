using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonEvent : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Loads the scene by name, so the name must be in the build settings.
    /// </summary>
    public void setScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
