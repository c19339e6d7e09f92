/*
 * Declares an empty component class with no fields or methods.
 */
using UnityEngine;

[System.Serializable]
public class TerrainToolkitEnums : MonoBehaviour {
        
}
