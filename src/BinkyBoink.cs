using UnityEngine;

/// <summary>
/// main character control
/// </summary>
public class BinkyBoink : MonoBehaviour
{
    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();
    }

    void Update()
    {
        // a press waits for the next physics step
        jump |= Input.GetButtonDown("Jump");
    }

    private void FixedUpdate()
    {
        // if the jump button is pushed and touching the floor, jump
        if(jump && grounded > 0)
        {
            audio.Play();
            // when mostly upright, jump along the own up axis
            if (transform.up.y >= verticalThreshold)
            {
                // The random offset from the center adds torque, so each jump spins slightly. With
                // jitter 0.2 the point lies within 0.2 units.
                body.AddForceAtPosition( transform.up*power, transform.position + Random.insideUnitSphere * jitter, ForceMode.Impulse);
            }
            // otherwise jump straight up
            else
            {
                // Once tilted past the threshold (up.y below 0.1), pushing along world up keeps
                // the jump from driving sideways or into the floor.
                body.AddForceAtPosition(Vector3.up * power, transform.position + Random.insideUnitSphere * jitter, ForceMode.Impulse);
            }
        }
        jump = false;
        // set animation based on current speed
        animator.SetFloat("speed", body.velocity.magnitude);
    }

    void OnTriggerEnter(Collider other)
    {
        // Counts overlapping trigger colliders, so touching two surfaces gives 2. Enter and exit
        // must stay paired, and jumping is allowed while the count is above zero.
        grounded++;
    }

    void OnTriggerExit(Collider other)
    {
        grounded--;
    }


    // number of trigger contacts currently touched
    int grounded = 0;

    // if up vector has this y or higher, jump along the up vector
    public float verticalThreshold = 0.1f;

    // how much jump force is applied
    public float power = 5;

    // the amount of random jitter on jump force application point
    public float jitter = 0.2f;

    Rigidbody body;
    Animator animator;
    AudioSource audio;
    bool jump;
}
