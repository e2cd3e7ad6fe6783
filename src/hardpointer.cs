using UnityEngine;

public class hardpointer : MonoBehaviour
{
    private float move = 10f;//移動間隔
    float time;
    float x;

    // Start is called before the first frame update
    void Start()
    {
        // Every 10 seconds it steps by this amount; 0.7777778 × 9 steps is about 7 units over the
        // 90-second hard run.
        x = 0.7777778f;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time >= move)
        {
            transform.Translate(x, 0f, 0f);
            time = 0;
        }
        
    }
}
