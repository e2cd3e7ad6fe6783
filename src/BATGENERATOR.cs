/*
 * Spawns bats at x = 10 after a 20-second delay. Three timers nest each frame: the gap timer runs
 * only after the delay, and a roll happens every 0.2 seconds only once the gap exceeds 2 seconds.
 * The spawn height stays in baty for the new bat to read.
 */
using System;
using UnityEngine;

public class BATGENERATOR : MonoBehaviour
{
    private float stop = 20.0f;
    private float span = 2.0f;
    private float pop = 0.2f;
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
        if(delta1> stop) {
            delta2 += Time.deltaTime;
            if (delta2 > span)
            {
                delta3 += Time.deltaTime;
                if(delta3>pop) {
                    // Range(1, 6) yields 1 to 5, so each roll spawns with a 1-in-5 chance.
                    int a = UnityEngine.Random.Range(1, 6);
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
