/*
 * Names three movement states: idle, walking and running.
 */
using System;
[System.Serializable]
public enum HeronStatus
{
	Idle,
	Walking,
	Running,
}
