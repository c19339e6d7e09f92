using UnityEngine;

/// <summary>
/// The Player's driving script. The statics are shared with the screens and pickups.
/// </summary>
[System.Serializable]
public class MoveAround : MonoBehaviour
{
	public static float speed = 40;
	public static int GlobalCount = 0;
	public static bool ghost = false;
	/// <summary>
	/// Registration flag: nothing sets it.
	/// </summary>
	public static bool reged = false;
	public static bool freeze = false;
	public static int AmmoCount = 0;
	public float turnSpeed = 90;

	public void Awake()
	{
		// The level's enemies, counted before any ExplodeOnImpact.Start reads them.
		GlobalCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
		if (PlayerPrefs.HasKey("Speed"))
			speed = PlayerPrefs.GetFloat("Speed");
		freeze = false;
	}

	public void Update()
	{
		// The briefings clear canMove until Ok; the missile ending sets freeze.
		if (GlobalVar.canMove && !freeze)
		{
			transform.Rotate(0, Input.GetAxis("Horizontal") * turnSpeed * Time.deltaTime, 0);
			CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			controller.SimpleMove(transform.forward * Input.GetAxis("Vertical") * speed);
		}
	}
}
