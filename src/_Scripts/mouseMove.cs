using UnityEngine;

public class mouseMove : MonoBehaviour
{
    private float mouseSence = 450f;
    private float mouseX;
    private float mouseY;
    private float xRotaion = 0f;
    public Transform playerBody;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        mouseX = Input.GetAxis("Mouse X") * mouseSence * Time.deltaTime;
        mouseY = Input.GetAxis("Mouse Y") * mouseSence * Time.deltaTime;

        xRotaion -= mouseY;
        xRotaion = Mathf.Clamp(xRotaion, -90f, 90f);

        transform.localRotation = Quaternion.Euler(xRotaion, 0f, 0f);
        playerBody.Rotate(Vector3.up * mouseX);
    }
}
