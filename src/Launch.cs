using UnityEngine;

/// <summary>
/// launch an object and play a sound on collision
/// </summary>
public class Launch : MonoBehaviour
{
    void Awake()
    {
        Rigidbody rigidbody = GetComponent <Rigidbody>();
        // The integer Random.Range excludes its max, so any index from 0 to Length-1 can be
        // picked.
        source.clip = clips[Random.Range(0, clips.Length)];
        played = false;
        rigidbody.AddForce((transform.forward + Random.insideUnitSphere * randomness) * power, ForceMode.Impulse);
        transform.rotation = Random.rotation;
    }

    // play sound on collision
    void OnCollisionEnter(Collision col)
    {
        if(played)
        {
            return;
        }
        source.Play();
        // Later bounces stay silent. Each new instance starts unplayed in Awake.
        played = true;
    }

    public AudioSource source;
    public AudioClip[] clips;
    public float power;
    public float randomness;
    bool played;
}
