/*
 * Component whose Update and Main methods both have empty bodies.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class ParrotWaypoints : MonoBehaviour
{
	public void Update ()
	{
	}

	
	public void Main ()
	{
	}
}
