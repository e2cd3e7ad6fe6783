/*
 * Drives one bat leftward at a speed chosen in Start, bobs three bats in four around their spawn
 * height, and destroys the bat past x = -11.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class batmove : MonoBehaviour
{
    Rigidbody2D rb;
     private float span  = 0.5f;//上下移動するときの間隔
     private float fly  = 0.01f;//上下で進む距離
    [SerializeField]int Houkou  = 1;//下がっているか上がっているか（1,または-1で保存しておく）
     private float ySpeed  = 1.5f;//上下に動く時のスピード

    float spd;
    [SerializeField]int patern;
    double pos;
    bool wake;
    float delta = 0;

    // Start is called before the first frame update
    void Start()
    {
        BATGENERATOR batgene = GameObject.Find("batGenerator").GetComponent<BATGENERATOR>();
        patern = UnityEngine.Random.Range(-3, 0);
        // The generator sets baty just after Instantiate and before this Start runs, so pos holds
        // this bat's spawn height.
        pos = batgene.baty;

        // Cases 0 to 2 set wake and case 3 clears it, so three bats in four bob.
        switch (UnityEngine.Random.Range(0, 4))
        {
            case 0:
                wake = true;
                break;
            case 1:
                wake = true;
                break;
            case 2:
                wake = true;
                break;
            case 3:
                wake = false;
                break;
        }

        rb = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {

        // Houkou flips only above pos + 0.5 or below pos - 1.0, so the bat swings across that
        // band.
        if (transform.position.y > pos + 0.5f)
        {
            Houkou = -1;
        }
        else if (transform.position.y < pos - 1.0f)
        {//上限を決めてそれ以上ならマイナスにして下げる。
            Houkou = 1;
        }

        switch (patern)
        {
            case -1:
                spd = -0.01f;break;
            case -2:
                spd = -0.02f;break;
            case -3:
                spd = -0.03f;break;
        }
        if (wake)
        {
            // 150 * spd gives -1.5, -3 or -4.5 units per second for patern -1, -2 or -3.
            rb.velocity = new Vector3(150 * spd, Houkou * ySpeed, 0);
        }
        else if (!wake)
        {
            rb.velocity = new Vector3(150 * spd, 0, 0);
        }


        if(transform.position.x<-11)
        {
            Destroy(gameObject);
        }
    }
}
