/*
 * Drives Tower through TowerScene by hand, firing triggers and frames, then checks fill, owner,
 * claim flag and dispatched messages. Each test gets its own scene, since MSTest makes a new class
 * instance per test method.
 */
using com.ootii.Messages;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;

[TestClass]
public class TowerTests {

    private readonly TowerScene scene = new TowerScene();

    [TestMethod]
    public void LonePlayerClaimsTheTowerOnce() {
        var sent = 0;
        // Counts every message the static dispatcher sends, whatever its type.
        MessageDispatcher.MessageSent += message => sent++;
        var player = new GameObject().AddComponent<PlayerInput>();
        scene.Enter(player);
        // Half fill after 2.5 s alone means a lone player needs 5 s, so the next 2.5 s completes
        // the claim.
        Assert.AreEqual(0.5f, scene.Frame(2.5f));
        scene.Frame(2.5f);
        Assert.AreEqual(player, scene.Tower.CurrentOwner);
        Assert.IsTrue(scene.Tower.IsClaimed);
        Assert.AreEqual(1, sent);
        // After the claim the fill reads 0 and no further message goes out.
        Assert.AreEqual(0f, scene.Frame(2.5f));
        Assert.AreEqual(1, sent);
    }

    [TestMethod]
    public void ProgressFollowsTheContestRules() {
        var first = scene.Enter(new GameObject().AddComponent<PlayerInput>());
        var second = scene.Enter(new GameObject().AddComponent<PlayerInput>());
        // Two players inside make no progress.
        Assert.AreEqual(0f, scene.Frame(1f));
        scene.TowerObject.SendMessage("OnTriggerExit", second);
        scene.Frame(1f);
        scene.TowerObject.SendMessage("OnTriggerExit", first);
        scene.TowerObject.SendMessage("OnTriggerEnter", second);
        // The test expects 0.2, one second at the first test's rate, so the first player's earlier
        // second is not counted for the second player.
        Assert.AreEqual(0.2f, scene.Frame(1f));
        scene.TowerObject.SendMessage("OnTriggerExit", second);
        // An object without PlayerInput leaves the fill where it was.
        scene.Enter(new GameObject().transform);
        Assert.AreEqual(0.2f, scene.Frame(1f));
        // While paused, a returning player adds nothing.
        scene.Session.CurrentState = GameState.Paused;
        scene.TowerObject.SendMessage("OnTriggerEnter", second);
        Assert.AreEqual(0.2f, scene.Frame(1f));
    }
}
