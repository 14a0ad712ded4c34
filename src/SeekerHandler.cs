/*
 * Picks a homing target for a missile. While in TARGET_SEARCH, the first collider on one of the
 * listed enemy layers that enters the trigger at or above the player and below the hit ceiling is
 * stored, and the state becomes TARGET_FOUND.
 */
using UnityEngine;

[System.Serializable]
public class SeekerHandler : MonoBehaviour {
	[System.NonSerialized]
	public static int TARGET_SEARCH = 1;
	[System.NonSerialized]
	public static int TARGET_FOUND = 2;
	[System.NonSerialized]
	public static int DISABLED = 0;
	
	[System.NonSerialized]
	public static float SCALE_SPEED = 100.0f;
	
	public int state;
	
	public Transform targetTransform;
	
	public SeekerHandler() {
		// Starts DISABLED so that triggers are ignored until the missile's birth phase sets
		// TARGET_SEARCH.
		this.state = SeekerHandler.DISABLED;
	}
	
	public virtual void  OnTriggerEnter (Collider other) {
		var hitLayer = other.gameObject.layer;
		if(hitLayer == StageHandler.ENEMY_FLEA || hitLayer == StageHandler.ENEMY_DEFAULT || hitLayer == StageHandler.ENEMY_BALL || hitLayer == StageHandler.ENEMY_BRICK) {
			if(this.state == SeekerHandler.TARGET_SEARCH && StageHandler.playerTransform != null) {
				if(other.gameObject.transform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT && other.gameObject.transform.position.y >= StageHandler.playerTransform.position.y) {
					this.state = SeekerHandler.TARGET_FOUND;
					this.targetTransform = other.transform;
				}
			}
		}
	}
	
	public virtual void  Main () {
	}
}
