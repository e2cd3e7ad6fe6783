using UnityEngine;

public class hardpointer : MonoBehaviour
{
    private float move = 10f;//移動間隔
    float time;
    float x;

    // Start is called before the first frame update
    void Start()
    {
        // 70 / 90 is about 0.7778 per 10-second step, so 9 steps cover 7 units over the 90-second
        // hard run.
        x = 70f / 90;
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
