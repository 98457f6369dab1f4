using UnityEngine;

/// <summary>
/// launch a fixed number of instances at fixed intervals into direction of transform (z+ forward) for once
/// </summary>

public class VaseLauncher : MonoBehaviour {
    // Start is called before the first frame update
    void Start () {
        count = 0;
        time = 0;
    }

    private void FixedUpdate () {
        if (count < vases)
        {
            time += Time.fixedDeltaTime;
            // Each pass spawns one vase and pushes time back by period. With 0.2 s and 0.02 s
            // steps, a vase comes out about every 10 steps.
            while(time > 0)
            {
                Instantiate (vase, transform.position, transform.rotation);
                time -= period;
                count++;
            }
        }
    }

    int    vases  = 20;
    float  period = 0.2f;

    public GameObject vase;
    int    count;
    float  time;
}
