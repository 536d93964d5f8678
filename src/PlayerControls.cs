using UnityEngine;

public class PlayerControls : MonoBehaviour
{
    public float moveSpeed = 1f;
    public float jumpForce = 1f;

    

    private Rigidbody2D rigidbody;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        var horizontalInput = Input.GetAxis("Horizontal");
        // Scaling by deltaTime keeps horizontal speed in units per second regardless of frame
        // rate.
        var moveVector = new Vector3(horizontalInput, 0, 0) * Time.deltaTime * moveSpeed;
        transform.position += moveVector;

        // Vertical speed near zero means resting on a platform (or at a jump's peak), so it is set
        // to one impulse's worth each time, giving the constant bounce at any frame rate.
        if (Mathf.Abs(rigidbody.velocity.y) < 0.001f)
        {
            rigidbody.velocity = new Vector2(rigidbody.velocity.x, jumpForce / rigidbody.mass);
        }
    }
}
