using UnityEngine;

public class falsebird : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Steps are per frame, not scaled by Time.deltaTime, so fall and spin speed follow the
        // frame rate.
        transform.Translate(0f, -0.01f, 0f);
        transform.Rotate(0f, 1f, 0f);
    }
}
