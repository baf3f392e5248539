/*
 * Keeps a list of the objects whose colliders have entered this object's trigger and not yet left.
 */
using System.Collections.Generic;
using UnityEngine;

public class AwarenessComponentBase : MonoBehaviour {

    public List<GameObject> ObjectsInAwareness = new List<GameObject>();

    private void OnTriggerEnter(Collider other) {
        ObjectsInAwareness.Add(other.gameObject);
    }

    private void OnTriggerExit(Collider other) {
        // Removes one entry, so an object that entered twice stays listed.
        ObjectsInAwareness.Remove(other.gameObject);
    }
}
