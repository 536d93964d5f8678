/*
 * Sets up a run: puts the player at the start position, turns its controls back on, destroys every
 * object tagged Platform, then places a starting platform at the origin and a long chain of cloud
 * platforms to its right. PlayerKillzone calls StartNewGame again to restart.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    [SerializeField] private GameObject player;

    [SerializeField] private GameObject startingPlatform;
    [SerializeField] private GameObject cloudPlatform;

    [SerializeField] private Vector2 startPosition;


    private int numStartingPlatforms = 9999;

    private int playerScore; 

    private Vector2 lastPlatformPos; 

    private void Start()
    {
        StartNewGame();
    }

    public void StartNewGame()
    {
        player.transform.position = new Vector3(startPosition.x, startPosition.y, 0f);
        player.GetComponent<PlayerControls>().enabled = true;

        var oldPlatforms = GameObject.FindGameObjectsWithTag("Platform");
        foreach (var oldPlat in oldPlatforms)
        {
            Destroy(oldPlat);
        }

        Instantiate(startingPlatform, new Vector3(0f, 0f, 0f), Quaternion.identity);
        lastPlatformPos = new Vector3(0f, 0f, 0f);

        for (var i = 0; i < numStartingPlatforms; i++)
        {
            // Each cloud sits 5 units right of the last, so cloud i lands at x = 5(i+1).
            var platformDistance = lastPlatformPos.x + 5;
            // Integer Random.Range excludes its maximum, so heights are whole numbers from -4 to
            // 3.
            var randomHeight = Random.Range(-4, 4);
            Instantiate(cloudPlatform, new Vector3(platformDistance, randomHeight, 0f), Quaternion.identity);
            lastPlatformPos = new Vector3(platformDistance, randomHeight, 0f);
        }
        playerScore = 0; 
    }

    public void NewPlatform()
    {

    }
    
}
