/*
 * Moves one hard-mode bat left at a speed fixed in Start, bobs three bats in four around their
 * spawn height at 2.5 units per second, and destroys the bat past x = -11.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class batmove_hard : MonoBehaviour
{
    Rigidbody2D rb;
    private float span = 0.5f;//上下移動するときの間隔
    private float fly = 0.01f;//上下で進む距離
    [SerializeField] int Houkou = 1;//下がっているか上がっているか（1,または-1で保存しておく）
    private float ySpeed = 2.5f;//上下に動く時のスピード

    float spd;
    [SerializeField] int patern;
    double pos;
    bool wake;
    float delta = 0;

    // Start is called before the first frame update
    void Start()
    {
        hardbat batgene = GameObject.Find("batGenerator").GetComponent<hardbat>();
        patern = UnityEngine.Random.Range(-3, 0);
        // hardbat sets baty right after Instantiate and before this Start runs, so pos is this
        // bat's spawn height.
        pos = batgene.baty;

        // Only case 3 clears wake, so one bat in four flies straight.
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

        // Reversing only above pos + 0.5 or below pos - 1.0 makes the bat swing across that
        // 1.5-unit band.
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
                spd = -0.01f; break;
            case -2:
                spd = -0.02f; break;
            case -3:
                spd = -0.03f; break;
        }
        if (wake)
        {
            // 250 * spd gives -2.5, -5 or -7.5 units per second for patern -1, -2 or -3, which
            // Range(-3, 0) picks in Start.
            rb.velocity = new Vector3(250 * spd, Houkou * ySpeed, 0);
        }
        else if (!wake)
        {
            rb.velocity = new Vector3(250 * spd, 0, 0);
        }


        if (transform.position.x < -11)
        {
            Destroy(gameObject);
        }
    }
}
