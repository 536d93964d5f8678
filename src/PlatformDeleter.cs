/*
 * Trigger volume that destroys any overlapping object tagged Player or OOB, checked on every
 * physics step while contact lasts.
 */
using UnityEngine;

public class PlatformDeleter : MonoBehaviour
{
    private GameManager gameManager; 

    private void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GameManager>();
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Player" || collision.tag == "OOB")
        {
            Destroy(collision.gameObject);
        }
    }
}
