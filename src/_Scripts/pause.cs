/*
 * Opens a pause panel when P is pressed, freezing time and freeing the cursor. Its buttons resume
 * play, quit the application, or load the start screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class pause : MonoBehaviour
{
   public GameObject gameObj;
   public Button continuebtn;
   public Button quit;
   public Button reset;

    // Start is called before the first frame update
    void Start()
    {
       gameObj.SetActive(false);
       continuebtn.onClick.AddListener(ConScript);
       
       quit.onClick.AddListener(quitScript);

       reset.onClick.AddListener(resScript);
       
       
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("Test");
        if(Input.GetKeyDown(KeyCode.P))
        {
            Cursor.lockState = CursorLockMode.None;
            // A zero time scale makes Time.deltaTime zero, so movement scaled by it stops while
            // the panel is open.
            Time.timeScale = 0.0f;
            gameObj.SetActive(true);
        }
    }

    void ConScript()
    {
        Time.timeScale = 1.0f;
        gameObj.SetActive(false);
        
        
        Cursor.lockState = CursorLockMode.Locked;
        
    }

    void quitScript()
    {
        Application.Quit();
    }

    void resScript()
    {
        SceneManager.LoadScene("start screen");
        // Time scale persists across scene loads, so it is reset to keep the loaded scene from
        // starting frozen.
        Time.timeScale = 1.0f;
    }
}
