// Replacement for the shooter kit's player controller: the camera, arm, aim and inventory that
// TPSA_WeaponController reads and sets, the trajectory launch velocity, and the player's health.
using UnityEngine;

[System.Serializable]
public class TPSA_PlayerCamera
{
	public GameObject MCamera;
	public Camera CameraObject;
}

[System.Serializable]
public class TPSA_IKArmSolver
{
	public Transform Target;
}

[System.Serializable]
public class TPSA_AimController
{
	public Vector3 RightHandRotationAdjust;
	public Transform Character;
}

public class TPSA_PlayerController : MonoBehaviour
{
	public TPSA_PlayerCamera PCamera;
	public TPSA_IKArmSolver IKArmSolverLeft = new TPSA_IKArmSolver ();
	public TPSA_AimController AimController = new TPSA_AimController ();
	public TPSA_Inventory PInventory = new TPSA_Inventory ();
	public int WeaponId;
	public bool IsAimed;
	public float Health = 100f;

	/// <summary>
	/// Along the camera's forward, scaled by the selected weapon's Power.
	/// </summary>
	public Vector3 GetStartingVelocity ()
	{
		return PCamera.CameraObject.transform.forward * GetComponent<TPSA_WeaponController> ().CurrentSelectedWeapon.Power;
	}

	void ReceiveDamage (int damage)
	{
		Health -= damage;
	}
}
