/*
 * Runs the title screen's two-step menu. The first mouse release hides the title and reveals four
 * choice boxes with their labels. After that, a click is raycast into 2D physics and the hit
 * object's name picks the scene to load. The boxes are found once in Start and kept, since hidden
 * objects cannot be found by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class startscene : MonoBehaviour
{
    [SerializeField] Text title;
    [SerializeField] Text start;
    [SerializeField] Text easy;
    [SerializeField] Text hard;
    [SerializeField] Text endless;
    [SerializeField] Text rule;
    GameObject easybox;
    GameObject hardbox;
    GameObject endlessbox;
    GameObject rulebox;
    bool set;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns only active objects, so these lookups must come before the
        // SetActive(false) calls below.
        easybox = GameObject.Find("easy");
        hardbox = GameObject.Find("hard");
        endlessbox = GameObject.Find("endless");
        rulebox = GameObject.Find("rule");

        easybox.SetActive(false) ;
        hardbox.SetActive(false);
        endlessbox.SetActive(false);
        rulebox.SetActive(false);

        easy.enabled = false;
        hard.enabled = false;
        endless.enabled = false;
        rule.enabled = false;

        
    }

    // Update is called once per frame
    void Update()
    {
        // This runs on every release, not only the first; repeating it just shows the same menu
        // again.
        if (Input.GetMouseButtonUp(0))
        {
            easybox.SetActive(true);
            hardbox.SetActive(true);
            endlessbox.SetActive(true);
            rulebox.SetActive(true);

            title.enabled = false;
            start.enabled = false;

            easy.enabled = true;
            hard.enabled = true;
            endless.enabled = true;
            rule.enabled = true;

            set = true;
        }

        if(set)
        {
            // set becomes true only on a release, so the press that opens the menu cannot also
            // pick a choice.
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
                // Only objects with 2D colliders can be hit, so each box needs one for its choice
                // to register.
                if (hit)
                {
                    if (hit.transform.name == easybox.name)
                    {
                        Debug.Log("easy");
                        SceneManager.LoadScene("playscene");
                    }
                    else if (hit.transform.name == hardbox.name)
                    {
                        Debug.Log("hard");
                        SceneManager.LoadScene("hardScene");
                    }
                    else if (hit.transform.name == endlessbox.name)
                    {
                        Debug.Log("endless");
                    }
                    else if (hit.transform.name == rulebox.name)
                    {
                        Debug.Log("rule");
                        SceneManager.LoadScene("rulescene");
                    }
                }
            }
        }
        
    }
}
