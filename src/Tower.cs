/*
 * Lets one player claim the tower by staying alone in its awareness sphere for secondsToClaim
 * while the session is running. Each frame Update keeps only the objects in range that have a
 * PlayerInput and then chooses to hold, reset or advance the claim. ProgressClaim adds frame time
 * and fills the image, and at the threshold it sets the owner, sends a claimed message, plays a
 * sound and spawns the owner's effect.
 */
using System.Collections.Generic;
using com.ootii.Messages;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(AwarenessComponentBase))]
public class Tower : MonoBehaviour {

    public Image ImageFill;
    public PlayerInput CurrentOwner;
    public bool IsClaimed { get; protected set; }
    
    private AwarenessComponentBase sphereAwareness;

    private float elapsedClaimSeconds;
    private PlayerInput currentClaimant;

    [SerializeField]
    private float secondsToClaim = 5f;
    
    private GameObject claimerEffect;

    public AudioClip activateSound;
    
    [SerializeField]
    private Transform claimerEffectPosition;

    // Use this for initialization
    private void Awake () {
        sphereAwareness = GetComponent<AwarenessComponentBase>();
    }
	
    // Update is called once per frame
    private void Update () {
        
        // Outside the Running state progress is frozen, neither advanced nor reset.
        if (!Singleton<GameSessionRunner>.Instance.CurrentState.Equals(GameState.Running)) {
            return;
        }
        
        if (sphereAwareness.ObjectsInAwareness.Count <= 0) {
            ResetClaimProgress();
            return;
        }
        
        var players = new List<PlayerInput>();
        foreach (var o in sphereAwareness.ObjectsInAwareness) {
            var input = o.GetComponent<PlayerInput>();
            if (input) {
                players.Add(input);
            }
        }

        // Non-player objects in range keep progress as it is, unlike the empty case above, which
        // resets it.
        if (players.Count <= 0) {
            return;
        }
        
        if (players.Count > 1) {
            // only one player at a time may capture
            ResetClaimProgress();
            return;
        }

        var claimant = players[0];
        
        // The owner standing alone clears any partial progress, so a challenger has to start over.
        if (CurrentOwner != null && claimant == CurrentOwner) {
            ResetClaimProgress();
            return;
        }
        
        // A different lone player restarts the timer from zero.
        if (claimant != currentClaimant) {
            ResetClaimProgress();
        }

        currentClaimant = claimant;
        ProgressClaim();
    }

    public void ProgressClaim() {
        
        elapsedClaimSeconds += Time.deltaTime;
        // For example, with secondsToClaim 5 and 2.5 seconds elapsed, fillAmount is 0.5.
        ImageFill.fillAmount = elapsedClaimSeconds / secondsToClaim;
        ImageFill.color = currentClaimant.PlayerColor;

        // A finished claim does not reset the timer here; on the next frame the new owner is alone
        // in range, so Update's owner check clears it.
        if (elapsedClaimSeconds < secondsToClaim) {
            return;
        }

        CurrentOwner = currentClaimant;
        IsClaimed = true;
        
        MessageDispatcher.SendMessage(GameMessages.TowerClaimed, 0f);
        
        if (claimerEffect) {
            Destroy(claimerEffect);
        }
        
        AudioSource.PlayClipAtPoint(activateSound, transform.position, 1f);
        
        // The claim still counts without an effect position or particle; only the visual is
        // skipped.
        if (!claimerEffectPosition || !CurrentOwner.ClaimParticle) {
            return;
        }
        
        claimerEffect = Instantiate(CurrentOwner.ClaimParticle);
        claimerEffect.transform.position = claimerEffectPosition.position;
    }

    private void ResetClaimProgress() {
        elapsedClaimSeconds = 0;
        ImageFill.fillAmount = 0;
    }
}
