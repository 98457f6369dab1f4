using UnityEngine;

/// <summary>
/// camera toggle on/off switch when holding the jump button
/// </summary>
public class CameraToggle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        holdTime = 0;
        cam = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {

        // if the jump button was pressed for longer than SECONDS, toggle this camera
        if(Input.GetButton("Jump"))
        {
            holdTime += Time.deltaTime;
        }
        else  if(Input.GetButtonUp("Jump"))
        {
            holdTime = 0;
        }

        // Resetting after the toggle means a continued hold flips the camera again every 5
        // seconds.
        if(holdTime > seconds)
        {
            holdTime = 0;
            cam.enabled = !cam.enabled;
        }
    }

    public float seconds = 5;

    float holdTime;
    Camera cam;
}
