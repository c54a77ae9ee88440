/*
 * Drives a character controller each frame with walking, sprinting, jumping and gravity. A sphere
 * test at the ground-check point against the ground layers decides whether the character is
 * standing.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    private float speed = 10f;
    private float sprint = 20f;
    private float x;
    private float z;
    private Vector3 moves;
    private float gravity = -9.81f;
    private float jumpHeight = 3f;
    public float groundDistance = 1f;

    public CharacterController control;
    public Vector3 velocity;
    public Transform groundCheck;
    public LayerMask groundMask;
    public bool isGrounded;
    
    // Update is called once per frame
    void Update()
    {
        isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);

        if(isGrounded && velocity.y < 0)
        {
            // A small negative value instead of zero keeps pushing the controller down onto the
            // ground while it stands.
            velocity.y = -2f;
        }
        else
        {
            velocity.y += gravity * Time.deltaTime;
        }

        x = Input.GetAxis("Horizontal");
        z = Input.GetAxis("Vertical");
        moves = transform.right * x + transform.forward * z;

        if(Input.GetButtonDown("Jump") && isGrounded)
        {
            // Uses v = sqrt(-2gh). With height 3 and gravity -9.81, the take-off speed is
            // sqrt(58.86), about 7.67.
            velocity.y = Mathf.Sqrt(jumpHeight * -2f * gravity);
        }
        if(Input.GetKey(KeyCode.LeftShift))
        {
            control.Move(moves * sprint * Time.deltaTime);
        }
        else
        {
            control.Move(moves * speed * Time.deltaTime);
        }
        control.Move(velocity * Time.deltaTime);
    }
}
