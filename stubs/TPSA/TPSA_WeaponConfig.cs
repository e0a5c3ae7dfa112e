// Replacement for the shooter kit's weapon settings: one slot of TPSA_WeaponController.Weapons.
using UnityEngine;

[System.Serializable]
public class TPSA_WeaponConfig
{
	public int WeaponId;
	public bool IsSelected;
	public bool HasWeapon;
	public GameObject WeaponGM;
	public Transform Weapon;
	public Transform LeftHandIK;
	public Vector3 RightHandRotationAdjust;
	public bool UseScope;
	public Texture Scope;
	public Texture Crosshair;
	public int BulletsLeft;
	public int MaxBullets;
	public int BulletBoxCount;
	public int BulletPerShot = 1;
	public float Accuracy;
	public float ShootRange = 100f;
	public float Damage;
	public float Power;
	public TPSA_FireType.Type FireType;
	public TPSA_BulletType.Type BulletType;
	public AudioClip ShootSound;
	public AudioClip NoBulletsSound;
	public GameObject MuzzleFlash;
	public Transform MuzzleFlashPosition;
	public GameObject Capsule;
	public Transform CapsulePosition;
	public float CapsuleForce;
	public GameObject PhysicsFireObject;
	public Transform PhysicsFireObjectPosition;
}
