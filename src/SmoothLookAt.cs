/*
 * A plain serializable class with no members beyond an empty constructor.
 */
using UnityEngine;

[System.Serializable]
public class SmoothLookAt
{
	public SmoothLookAt()
	{
	}
}
