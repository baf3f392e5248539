/*
 * Gives each subclass a static Instance pointing at the last object of that type whose Awake ran.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T> {

    public static T Instance { get; private set; }

    protected void Awake() {
        Instance = (T)this;
    }
}
