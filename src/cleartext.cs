using UnityEngine;
using UnityEngine.UI;

public class cleartext : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Runs once on start, so a colour set on the Text in the scene is always overridden by
        // magenta.
        GetComponent<Text>().color = Color.magenta;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
