/*
 * Controls the player bird. WASD sets a fixed velocity while stamina lasts, stamina drains over
 * time and changes on trigger contacts, and touching the goal or the sea loads the clear or
 * game-over scene. Each frame it pushes stamina to the gauge through Stamina.GAGE, which divides
 * it by 100 to get the image fill.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class birdcontroll : MonoBehaviour
{
    private float flyForce = 30f;
    private float maxFlySpeed = 2f;
    private float span = 0.5f;
    float delta = 0;
    public float stamina = 100f;
    Rigidbody2D rigid2D;
    GameObject gage;

    // Start is called before the first frame update
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        gage = GameObject.Find("gageDirector");
    }

    // Update is called once per frame
    void Update()
    {
        // Requires an active object named gageDirector with a Stamina component, or this call
        // throws every frame.
        gage.GetComponent<Stamina>().GAGE();

        delta += Time.deltaTime;
        // Stamina drops one point every 0.5 seconds, so a full 100 drains in about 50 seconds
        // without pickups.
        if (delta > span)
        {
            delta = 0;
            if (stamina > 0)
            {
                stamina -= 1f;
                
            }
        }

        // At zero stamina the velocity is no longer written, so keys stop steering the bird.
        if (stamina > 0)
        {
            float flyX = 0;
            float flyY = 0;

            if (Input.GetKey(KeyCode.D))
            {
                flyX = 3.0f;
            }
            // A is tested after D, and S after W, so when both keys of a pair are held the
            // negative direction wins.
            if (Input.GetKey(KeyCode.A))
            {
                flyX = -3.0f;
            }

            if (Input.GetKey(KeyCode.W))
            {
                flyY = 3.0f;
            }
            if (Input.GetKey(KeyCode.S))
            {
                flyY = -3.0f;
            }
            rigid2D.velocity = new Vector3(flyX,flyY,0);
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag("hart"))
        {
            stamina += 12;
            if(stamina>100)
            {
                stamina = 100f;
            }
            other.gameObject.SetActive(false);
        }
        else if (other.gameObject.CompareTag("bat"))
        {
            stamina -= 10;
            if (stamina < 0)
            {
                stamina = 0;
            }
            other.gameObject.SetActive(false);
        }
        else if(other.gameObject.CompareTag("hardbat"))
        {
            stamina -= 20;
            if (stamina < 0)
            {
                stamina = 0;
            }
            other.gameObject.SetActive(false);
        }
        else if (other.gameObject.CompareTag("Gall"))
        {
            Debug.Log("finish");
            SceneManager.LoadScene("gameclear");
        }
        else if (other.gameObject.CompareTag("sea"))
        {
            Debug.Log("Death");
            SceneManager.LoadScene("gameover");
        }
    }
}
