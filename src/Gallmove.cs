using UnityEngine;

public class Gallmove : MonoBehaviour
{
    private float finish = 60;

    Rigidbody2D rb;
    float delta = 0;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;
        // After 60 seconds the goal starts moving left at 2.5 units per second into view.
        if (finish < delta)
        {
            rb.velocity = new Vector2(-2.5f, 0);
        }
    }
}
