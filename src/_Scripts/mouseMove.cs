/*
 * Turns mouse movement into a first-person look: vertical motion pitches this object, while
 * horizontal motion yaws the attached player body around its up axis.
 */
using UnityEngine;

public class mouseMove : MonoBehaviour
{
    private float mouseSensitivity = 450f;
    private float mouseX;
    private float mouseY;
    private float xRotation = 0f;
    public Transform playerBody;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;
        mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

        xRotation -= mouseY;
        // Clamping to plus or minus 90 degrees stops the view from turning past straight up or
        // straight down.
        xRotation = Mathf.Clamp(xRotation, -90f, 90f);

        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
        playerBody.Rotate(Vector3.up * mouseX);
    }
}
