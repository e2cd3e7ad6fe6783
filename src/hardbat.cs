/*
 * Spawns hard-mode bats. After a 10-second delay, and once 1 second has passed since the last
 * spawn, it rolls every 0.1 seconds and places a bat at x = 10 on success. The chosen height stays
 * in baty, which batmove_hard reads.
 */
using System;
using UnityEngine;

public class hardbat : MonoBehaviour
{
    private float stop = 10.0f;
    private float span = 1.0f;
    private float pop = 0.1f;
    public GameObject batPrefab;
    private float delta1 = 0;
    private float delta2 = 0;
    private float delta3 = 0;
    public int baty;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        delta1 += Time.deltaTime;
        if (delta1 > stop)
        {
            delta2 += Time.deltaTime;
            if (delta2 > span)
            {
                delta3 += Time.deltaTime;
                if (delta3 > pop)
                {
                    // Range(1, 4) yields 1 to 3, so each roll spawns with a 1-in-3 chance.
                    int a = UnityEngine.Random.Range(1, 4);
                    delta3 = 0;
                    if (a == 2)
                    {

                        GameObject bat = Instantiate(batPrefab);
                        baty = UnityEngine.Random.Range(-3, 5);
                        bat.transform.position = new Vector2(10, baty);
                        delta2 = 0;
                    }
                }
            }
        }
    }
}
