/*
 * Each frame, after movement, puts the camera at the player's x plus offset, ignoring player
 * height.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform player;
    public float smoothSpeed = 0.125f;       
    public Vector3 offset;                   

    private void LateUpdate()
    {
        transform.position = new Vector3(player.position.x, 0, 0) + offset;
    }
}
