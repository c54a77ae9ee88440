using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class quit : MonoBehaviour
{
    public Button yourButton;

    // Start is called before the first frame update
    void Start()
    {
      // Unlock the cursor, which mouse look locks, so the button can be clicked.
      Cursor.lockState = CursorLockMode.None;
      yourButton.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        Debug.Log("pressed");
        Application.Quit();
    }
}
