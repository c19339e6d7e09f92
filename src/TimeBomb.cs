using UnityEngine;

/// <summary>
/// The satellite jammer's bomb: the same blow flag, countdown and explosion as AmmoTimeBomb.
/// </summary>
[System.Serializable]
public class TimeBomb : AmmoTimeBomb
{
}
