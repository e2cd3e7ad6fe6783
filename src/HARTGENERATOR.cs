/*
 * Spawns hearts at x = 11 with a random whole-number height, on a gap that widens every 10
 * seconds.
 */
using System;
using UnityEngine;

public class HARTGENERATOR : MonoBehaviour
{
    private float span = 3;
    private float wavetime = 10.0f;
    public GameObject hartPrefab;
    private float delta1 = 0;
    private float delta2 = 0;
    private int harty;
    private int wave = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        delta1 += Time.deltaTime;
        // wave runs 0 to 5 here, so span grows six times, from 3 to 5.4 seconds.
        if(wavetime<delta1&&wave<=5) {
           delta1 = 0;
           span += 0.4f;
           wave++;
        }


        delta2 += Time.deltaTime;
        if (span < delta2)
        {
            delta2 = 0;
                
            GameObject hart = Instantiate(hartPrefab);
            // Integer Range excludes 5, so heights are -3 to 4.
            harty = UnityEngine.Random.Range(-3,5);
            hart.transform.position = new Vector2(11, harty);
        }
    }
}
