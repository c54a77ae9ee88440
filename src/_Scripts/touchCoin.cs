using UnityEngine;

public class touchCoin : MonoBehaviour
{
    BoxCollider box;
    bool playerEntered = false;
    // Start is called before the first frame update
    void Start()
    {
        box = GetComponent<BoxCollider>();
    }

    void OnTriggerEnter (Collider other)
    {
        if(other.tag == "Player")
        {
            // Destroy is deferred until the end of the frame, so the score call below still runs.
            Destroy(gameObject);
            changeScore.instance.changeTheScore();
        }
    }
}
