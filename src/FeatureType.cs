/*
 * Names three kinds of land feature: mountains, hills and plateaus.
 */
using System;
[System.Serializable]
public enum FeatureType
{
	Mountains,
	Hills,
	Plateaus,
}
