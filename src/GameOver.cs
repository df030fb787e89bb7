using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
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
    /// Clears the chosen roster so a new game starts with no characters selected.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene("Main");
        Players.used = new Dictionary<string, Players.Character>();
    }
}
