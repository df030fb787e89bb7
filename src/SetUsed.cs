using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetUsed : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Uses this object's name, which must equal a roster name to add a real character.
    /// </summary>
    public void addUsed()
    {
        Players.addUsed(this.name);
    }

}
