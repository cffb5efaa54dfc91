using UnityEngine;

public class lookAt : MonoBehaviour
{
    public Transform target;
    // Start is called before the first frame update
    void Start()
    {
        // Until this runs, Update aims at the inspector target. An object tagged Target must exist
        // by then.
        Invoke("lookat", 1f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(target);
    }


void lookat() {
   target = GameObject.FindWithTag("Target").transform;
}
}
