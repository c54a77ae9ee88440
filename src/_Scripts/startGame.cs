using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class startGame : MonoBehaviour
{
    public Button yourButton;

    // Start is called before the first frame update
    void Start()
    {
      yourButton.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        // The scene name must match one added to the build settings.
        SceneManager.LoadScene("gameScene");
    }

    
}
