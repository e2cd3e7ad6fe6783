using UnityEngine;
using UnityEngine.UI;

public class falsetext : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Runs once on start, so a colour set on the Text in the scene is always overridden by
        // yellow.
        GetComponent<Text>().color = Color.yellow;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
