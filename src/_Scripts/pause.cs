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
       Button btn1;
       btn1 = continuebtn.GetComponent<Button>();
       btn1.onClick.AddListener(ConScript);
       
       Button btn2;
       btn2 = quit.GetComponent<Button>();
       btn2.onClick.AddListener(quitScript);

       Button btn3;
       btn3 = reset.GetComponent<Button>();
       btn3.onClick.AddListener(resScript);
       
       
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("Test");
        if(Input.GetKeyDown(KeyCode.P))
        {
            Cursor.lockState = CursorLockMode.None;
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
        Time.timeScale = 1.0f;
    }
}
