/*
 * When the player enters this trigger, turns off its controls and asks the tagged GameManager to
 * start a new game, which moves the player back and turns them on again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerKillzone : MonoBehaviour
{
    [SerializeField] private Text gameOverText;

    private GameManager gameManager; 

    private void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("Manager").GetComponent<GameManager>(); 
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collision.gameObject.GetComponent<PlayerControls>().enabled = false;
            gameManager.StartNewGame();


        }
    }
}
