using UnityEngine;
using UnityEngine.SceneManagement;

public class Ending : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame; the end screen loads when the score equals 10.
        if(changeScore.instance.score == 10)
        {
          SceneManager.LoadScene("End screen");
        }
    }
}
