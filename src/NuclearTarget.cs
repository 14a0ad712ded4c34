/*
 * Holds only an inspector-set integer id, nuclearTargetId.
 */
using System;
using UnityEngine;

[Serializable]
public class NuclearTarget : MonoBehaviour
{
	public int nuclearTargetId;

	public NuclearTarget()
		: base()
	{
	}

	public virtual void Main()
	{
	}
}
