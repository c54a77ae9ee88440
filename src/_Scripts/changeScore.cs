using UnityEngine;
using UnityEngine.UI;

public class changeScore : MonoBehaviour
{
    public static changeScore instance;
    public Text txt;
    private string words = "Score:";
    public int score = 0;

    // Start is called before the first frame update
    void Start()
    {
      txt.text = words + score.ToString();
      // Other scripts reach this score through the static instance, assigned at start.
      instance = this;
    }

    // Update is called once per frame
    void Update()
    {
      txt.text = words + score.ToString();
    }

    public void changeTheScore()
    {
      score = score + 1;
    }
}
