using UnityEngine;

public class hartmove : MonoBehaviour
{
    Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame, so any bump from collisions is cancelled straight away.
        rb.velocity = new Vector2(-2, 0);
         if(transform.position.x<-11)
         {
             Destroy(gameObject);
         }
    }
}
