using UnityEngine;

[System.Serializable]
public class TerrainToolkitEnums : MonoBehaviour {
        
}

[System.Serializable]
public enum radarLocationValues{
        topLeft, topCenter, topRight, 
        middleLeft, middleCenter, middleRight,
        bottomLeft, bottomCenter, bottomRight, custom
}
