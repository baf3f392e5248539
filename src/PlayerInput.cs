/*
 * Holds a player's color and claim particle object, with no behaviour.
 */
using UnityEngine;

public class PlayerInput : MonoBehaviour {

    public Color PlayerColor;
    public GameObject ClaimParticle;
}
