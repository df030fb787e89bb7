using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Minus : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// The parent object's name is the key into Players.used, so it must match a chosen character.
    /// </summary>
    public void removePoint()
    {
        Players.hurt(transform.parent.name, 1);
    }
}
