using UnityEngine;
using UnityEngine.UI;

public class Stamina : MonoBehaviour
{
    GameObject stamina;
    birdcontroll bird;
    GameObject player;
    private float gage;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        stamina = GameObject.Find("stamina");
        // Needs an object tagged "Player" that carries birdcontroll.
        bird = player.GetComponent<birdcontroll>();
    }

    public void GAGE()
    {
        // Stamina ranges from 0 to 100, so this maps it onto Image.fillAmount's 0 to 1; 50 stamina
        // gives a fill of 0.5.
        gage = bird.stamina/100;
        Debug.Log(gage);
        stamina.GetComponent<Image>().fillAmount = gage;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
