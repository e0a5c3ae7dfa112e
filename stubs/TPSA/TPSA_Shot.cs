// Replacement for the shooter kit's shot types: fire and bullet types, the damage a shot carries,
// and the projectile that physics and trajectory weapons fire.
using UnityEngine;

public class TPSA_FireType
{
	public enum Type
	{
		Raycast,
		Physics,
		Trajectory
	}
}

public class TPSA_BulletType
{
	public enum Type
	{
		Pistol,
		Rifle,
		Shotgun,
		Sniper,
		Rocket
	}
}

public class TPSA_Damage
{
	public RaycastHit hit;
	public Collider collider;
	public Ray ray;
	public float Damage;
	public float Power;
}

public class TPSA_PhysicsFireObject : MonoBehaviour
{
	public Rigidbody SelfRigidBody;
	public TPSA_Damage DamageInformation;

	void Awake ()
	{
		SelfRigidBody = GetComponent<Rigidbody> ();
	}
}
