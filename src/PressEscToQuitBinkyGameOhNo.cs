using UnityEngine;

/// <summary>
/// press esc to quit /!\
/// </summary>
public class PressEscToQuitBinkyGameOhNo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // it quits! try pressing ESC!
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Application.Quit does nothing in the editor or in web builds.
            Application.Quit();
        }
    }
}
