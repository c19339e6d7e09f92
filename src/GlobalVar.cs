/*
 * Static counters and a flag shared across scripts. The gate button scripts reset ButtonCount1 to
 * ButtonCount3 in Awake and add one per press.
 */
using UnityEngine;

[System.Serializable]
public class GlobalVar : MonoBehaviour
{

    public GlobalVar()
    {
    }

    public static int ButtonCount = 0;
    public static int ButtonCount1 = 0;
    public static int ButtonCount2 = 0;
    public static int ButtonCount3 = 0;
    public static int pitButtonCount = 0;
    public static int cavernButtonCount = 0;
    public static int howitzerCount = 6;

    public static bool canMove = false;
}
