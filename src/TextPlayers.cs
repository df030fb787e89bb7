using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextPlayers : MonoBehaviour
{
    private string nameC;
    private string txt = "PV : ";

    // Start is called before the first frame update
    void Start()
    {
        nameC = transform.parent.name;
    }


    // Update is called once per frame
    void Update()
    {
        Text txtPV = GetComponent<Text>();
        // Polled every frame, so hurt and heal show without any event wiring.
        txtPV.text = txt + Players.getPVByName(nameC);
        Canvas.ForceUpdateCanvases();
        // Switches to Revive on the same frame any character reaches zero.
        if (Players.canLoose())
        {
            SceneManager.LoadScene("Revive");
        }
    }
}
