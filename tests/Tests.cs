/*
 * xUnit tests of the scene in Scene; the constructor calls Build, so each test starts from a
 * freshly built scene, then drives it with Frame or direct SendMessage calls and checks positions,
 * velocity and which objects are left in the static scene list.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class Tests
{
    public Tests() => Build();

    [Fact]
    public void RestartBuildsOneCourse()
    {
        Frame("fall");
        var platforms = GameObject.FindGameObjectsWithTag("Platform").Select(p => p.transform.position).ToArray();
        // The sequence comparison also checks the count, so after the restart exactly 10000
        // platforms exist, at x = 0, 5, 10 and on.
        Assert.Equal(Enumerable.Range(0, 10000).Select(i => i * 5f), platforms.Select(p => p.x));
        // The int cast drops fractions, and the platforms after the first must cover every y from
        // -4 to 3.
        Assert.Equal(Enumerable.Range(-4, 8), platforms.Skip(1).Select(p => (int)p.y).Distinct().Order());
    }

    [Fact]
    public void ControlsMoveAndBounceOnlyAtRest()
    {
        Frame("1");
        Frame("1");
        // Two frames at axis 1 are expected to give 0.02 each, so x is 0.04, compared to 5 decimal
        // places.
        Assert.Equal(0.04, player.transform.position.x, 5);
        Assert.Equal(1f, player.GetComponent<Rigidbody2D>().velocity.y);
    }

    [Fact]
    public void CameraFollowsOnlyX()
    {
        player.transform.position = new Vector3(3, 7, 0);
        Frame("");
        // x follows the player's 3, while y and z come from the offset alone, not from the
        // player's y of 7.
        Assert.Equal(new Vector3(3, 1, -10), camera.transform.position);
    }

    [Fact]
    public void KillzoneRestartsOnlyForPlayer()
    {
        Frame("1");
        killzone.SendMessage("OnTriggerEnter2D", new GameObject().AddComponent<Collider2D>());
        // The collider of an untagged object leaves the player where one frame moved it.
        Assert.Equal(0.02f, player.transform.position.x);
        killzone.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.Equal(new Vector3(0, 2, 0), player.transform.position);
        Assert.True(player.GetComponent<PlayerControls>().enabled);
    }

    [Fact]
    public void DeleterDestroysOobAndPlayerOnly()
    {
        Frame("oob");
        Assert.Empty(GameObject.FindGameObjectsWithTag("OOB"));
        var platform = GameObject.FindGameObjectWithTag("Platform");
        // Platforms are made without a collider, so one is added before the message.
        deleter.SendMessage("OnTriggerStay2D", platform.AddComponent<Collider2D>());
        deleter.SendMessage("OnTriggerStay2D", player.GetComponent<Collider2D>());
        Assert.Contains(platform, GameObject.scene);
        Assert.DoesNotContain(player, GameObject.scene);
    }
}
