/*
 * Carries per-shot damage, default 1; the seeker missile sets it to 3.
 */
using UnityEngine;

[System.Serializable]
public class ShootExtraData : MonoBehaviour {
	public int damage;
	public int vulcanId;
	
	public ShootExtraData() {
		this.damage = 1;
	}
	
	public virtual void  Main () {
	}
}
