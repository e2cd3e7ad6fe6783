using UnityEngine;

public class hardgall : MonoBehaviour
{
    float finish = 90;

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
        // Hard mode waits 90 seconds before the goal starts moving.
        if (finish < delta)
        {
            rb.velocity = new Vector2(-2.5f, 0);
        }
    }
}
