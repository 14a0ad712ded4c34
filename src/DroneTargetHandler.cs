/*
 * Sensor attached to one of a drone's detection volumes. While the drone is LIVE, every enemy body
 * or shot staying inside the volume is written into the drone's target field for this sensor's
 * type, so the last one processed wins. Types 1 and 2 accept only enemies above the drone; type 3
 * accepts any height. All three require the enemy to be within ±PLAYER_X_LIMIT.
 */
using UnityEngine;
using System;

[Serializable]
public class DroneTargetHandler : MonoBehaviour
{
	[NonSerializedAttribute]
	static public int TYPE_1 = 0;
	[NonSerializedAttribute]
	static public int TYPE_2 = 1;
	[NonSerializedAttribute]
	static public int TYPE_3 = 2;

	/// <summary>
	/// Selects which DroneHandler field this sensor writes: TYPE_1 writes targetRange1, TYPE_2
	/// targetRange2, and TYPE_3 targetRange3.
	/// </summary>
	public int type = TYPE_1;

	public DroneHandler droneHandlerScript;
	
public virtual 
void OnTriggerStay(Collider other)
{
	// OnTriggerStay fires on every physics step during overlap, which keeps re-setting a target
	// after DroneHandler forgets one that has passed below the drone.
	if (droneHandlerScript.state == DroneHandler.LIVE)
	{
		int layer = other.gameObject.layer;
		if (layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_BALL || layer == StageHandler.ENEMY_BRICK || layer == StageHandler.ENEMY_SHOOT)
			if (type == TYPE_1)
			{
				if (other.gameObject.transform.position.y > droneHandlerScript.transform.position.y)
					if (other.gameObject.transform.position.x >= -PlayerHandler.PLAYER_X_LIMIT)
						if (other.gameObject.transform.position.x <= PlayerHandler.PLAYER_X_LIMIT)
							droneHandlerScript.targetRange1 = other.gameObject.transform;
			} else if (type == TYPE_2) 
			{
				if (other.gameObject.transform.position.y > droneHandlerScript.transform.position.y)
					if (other.gameObject.transform.position.x >= -PlayerHandler.PLAYER_X_LIMIT)
						if (other.gameObject.transform.position.x <= PlayerHandler.PLAYER_X_LIMIT)
							droneHandlerScript.targetRange2 = other.gameObject.transform;
			} else if (type == TYPE_3)
			{
				if (other.gameObject.transform.position.x >= -PlayerHandler.PLAYER_X_LIMIT)
					if (other.gameObject.transform.position.x <= PlayerHandler.PLAYER_X_LIMIT)
						droneHandlerScript.targetRange3 = other.gameObject.transform;
			}
	}
}

}
