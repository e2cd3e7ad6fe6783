using UnityEngine;
using UnityEngine.SceneManagement;

public class rulescene : MonoBehaviour
{
    private GameObject modoru;


    // Start is called before the first frame update
    void Start()
    {
        modoru = GameObject.Find("back");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Physics2D.Raycast needs a 2D collider on the back button; only the object's name is
            // compared.
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
            if (hit)
            {
                if (hit.transform.name == modoru.name)
                {
                    SceneManager.LoadScene("startscene");
                }
            }
        }
    }
}
