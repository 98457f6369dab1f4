using UnityEngine;

/// <summary>
/// call animator trigger when button is pressed
/// </summary>
public class TriggerOnButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetButtonDown(buttonName))
        {
            // The trigger stays set until an animator transition consumes it.
            anim.SetTrigger(triggerName);
        }
    }

    public string buttonName;
    public string triggerName;
    Animator anim;
}
