using UnityEngine;

public class telport : MonoBehaviour
{
    public LayerMask portalLayer;
    public Transform portalCheck;

    private bool onPortal;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        onPortal = Physics.CheckSphere(portalCheck.position, 1f, portalLayer);
        if(onPortal)
        {
            // Fixed world-space destination; moving the portal does not change where this object
            // lands.
            gameObject.transform.position = new Vector3(-40f, -18f, 2f);
        }
    }
}
