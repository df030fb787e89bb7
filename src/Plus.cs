using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Plus : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Heals by 1 with no cap, so pv can rise above the roster value.
    /// </summary>
    public void AddPoint()
    {
        Players.heal(transform.parent.name, 1);
    }
}
