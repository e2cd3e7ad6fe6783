using UnityEngine;

public class pointermove : MonoBehaviour
{
    private float move = 10f;//移動間隔
    float time;
    float x;

    // Start is called before the first frame update
    void Start()
    {
        // 70 / 60 is about 1.1667 per 10-second step, so 6 steps cover 7 units over the 60-second
        // easy run.
        x = 70f / 60;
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
