// The start: it plays the engine's part, and no more, for one tower.
using System;
using com.ootii.Messages;
using UnityEngine;
using UnityEngine.UI;

public class TowerScene {

    /// <summary>
    /// Created before the constructor body runs; AddComponent calls the protected Awake, so
    /// GameSessionRunner.Instance already points here when Tower is added.
    /// </summary>
    public readonly GameSessionRunner Session = new GameObject().AddComponent<GameSessionRunner>();
    public readonly GameObject TowerObject = new GameObject();
    public readonly Tower Tower;

    public TowerScene() {
        // Added before Tower, so a SendMessage to this object reaches the awareness list before
        // Tower, since components are called in the order they were added.
        TowerObject.AddComponent<AwarenessComponentBase>();
        Tower = TowerObject.AddComponent<Tower>();
        Tower.ImageFill = TowerObject.AddComponent<Image>();
    }

    public Collider Enter(Component other) {
        var collider = other.gameObject.AddComponent<Collider>();
        // Reaches every component on the tower that has a non-public OnTriggerEnter.
        TowerObject.SendMessage("OnTriggerEnter", collider);
        return collider;
    }

    public float Frame(float seconds) {
        // Set before Update so the tower reads this step length.
        Time.deltaTime = seconds;
        TowerObject.SendMessage("Update");
        return Tower.ImageFill.fillAmount;
    }

    public static void Main() {
        // Prints each dispatched message type.
        MessageDispatcher.MessageSent += Console.WriteLine;
        var scene = new TowerScene();
        scene.Enter(new GameObject().AddComponent<PlayerInput>());
        // One second per frame; the loop stops only when Tower reports IsClaimed.
        while (!scene.Tower.IsClaimed) {
            Console.WriteLine("fill " + scene.Frame(1f));
        }
    }
}
