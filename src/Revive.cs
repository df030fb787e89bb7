using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Revive : MonoBehaviour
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
    /// Revives before loading State, so that scene shows restored health.
    /// </summary>
    public void Rebirth()
    {
        Players.revive();
        SceneManager.LoadScene("State");
    }

    public void NotRebirth()
    {
        SceneManager.LoadScene("SGameOver");
    }
}
