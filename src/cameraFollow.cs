using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    public GameObject Ninja;
    float offset;

    // Starts disabled; StartGame enables it when the run starts.
    void Start ()
    {
        // Keeps the distance along x that the camera had from the ninja when following began.
        offset = transform.position.x - Ninja.transform.position.x;
    }

    // Update is called once per frame
    void Update ()
    {
        transform.position = new Vector3(Ninja.transform.position.x + offset, transform.position.y, transform.position.z);
    }
}
