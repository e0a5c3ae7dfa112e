using UnityEngine;

/// <summary>
/// Keeps one weapon selected and visible, follows the aim state for the crosshair, scope and field
/// of view, and spawns shots, shell casings and hit effects for the current weapon.
/// </summary>
[System.Serializable]
public class TPSA_WeaponController : MonoBehaviour {
	/// <summary>
	/// General Configuration
	/// </summary>
	public TPSA_PlayerController PController;

	/// <summary>
	/// The weapons list.
	/// </summary>
	public TPSA_WeaponConfig[] Weapons;
	/// <summary>
	/// Refers to the parent that will hold the weapon GameObject.
	/// </summary>
	public Transform WeaponRoot;

	[HideInInspector]
	public TPSA_WeaponConfig CurrentSelectedWeapon;

	public bool ReachMinimumDistance = false;
	public float DistanceToTarget = 800.0f;
	public float MinimumDistanceToAim = 3.2f;
	public LayerMask ValidLayers;

	public bool DrawCrosshair = true;
	public bool ActivateScope = false;
	public Texture Crosshair;
	public Texture ScopeTexture;
	private bool crossac = false;
	[HideInInspector]
	public float crosshairAnimSpeed;
	public float crosshairCurretSize;
	public float CrosshairSmoothTime = 0.04f;
	public float crosshairMaxSize = 120f;
	public float crosshairMinSize = 80f;
	GameObject go;
	float lastTimePlayedFX = 0.0f;
	float lastTimePlayedHit = 0.0f;
    int silah1;
    int silah2;
    int silah3;
    int silah4;
    int silah5;
    int silahkac;
	public GameObject kan;

	// ------------------
	// Physics
	// ------------------
	private RaycastHit currentRaycastHit;

	// ------------------
	// GameObject Instances
	// ------------------
	private float fieldOfViewOriginal;
	private TPSA_InventoryItem inventoryItem;
	private GameObject physicsObjects;
	
	void Start () {
		// Camera Field of view
		if (PController.PCamera != null) {
			fieldOfViewOriginal = PController.PCamera.MCamera.GetComponent<Camera> ().fieldOfView;
		}
        silah1 = PlayerPrefs.GetInt("Silah1a");
        silah2 = PlayerPrefs.GetInt("Silah2a");
        silah3 = PlayerPrefs.GetInt("Silah3a");
        silah4 = PlayerPrefs.GetInt("Silah4a");
        silah5 = PlayerPrefs.GetInt("Silah5a");
        silahkac = PlayerPrefs.GetInt("SilahKac");

        
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved "SilahKac" this block
        // picks Weapons[0]. Mapping: 0 and 1 give index 0, 2 gives 2, 3 gives 1, 4 gives 3, 5
        // gives 4. Any other value leaves no weapon selected. Each listed index must exist in
        // Weapons.
        if (silahkac == 0)
        {
            //Activate by default the first weapon
            Weapons[0].IsSelected = true;
            // These assignments must come before ActivateSelectedWeapon, which only shows a weapon
            // that is already flagged IsSelected and stored as current.
            CurrentSelectedWeapon = Weapons[0];
            // Set Weapon ID
            PController.WeaponId = Weapons[0].WeaponId;
            PController.IKArmSolverLeft.Target = Weapons[0].LeftHandIK;
            PController.AimController.RightHandRotationAdjust = Weapons[0].RightHandRotationAdjust;
            ActivateSelectedWeapon();
        }
        if (silahkac == 1)
        {
            //Activate by default the first weapon
            Weapons[0].IsSelected = true;
            CurrentSelectedWeapon = Weapons[0];
            // Set Weapon ID
            PController.WeaponId = Weapons[0].WeaponId;
            // Set left hand ik target
            PController.IKArmSolverLeft.Target = Weapons[0].LeftHandIK;
            // Set right hand adjust
            PController.AimController.RightHandRotationAdjust = Weapons[0].RightHandRotationAdjust;
            
            ActivateSelectedWeapon();
        }
        if (silahkac == 2)
        {
            Weapons[2].IsSelected = true;
            CurrentSelectedWeapon = Weapons[2];
            // Set Weapon ID
            PController.WeaponId = Weapons[2].WeaponId;
            PController.IKArmSolverLeft.Target = Weapons[2].LeftHandIK;
            PController.AimController.RightHandRotationAdjust = Weapons[2].RightHandRotationAdjust;
            ActivateSelectedWeapon();
        }
        if (silahkac == 3)
        {
            Weapons[1].IsSelected = true;
            CurrentSelectedWeapon = Weapons[1];
            // Set Weapon ID
            PController.WeaponId = Weapons[1].WeaponId;
            PController.IKArmSolverLeft.Target = Weapons[1].LeftHandIK;
            PController.AimController.RightHandRotationAdjust = Weapons[1].RightHandRotationAdjust;
            ActivateSelectedWeapon();
        }
        if (silahkac == 4)
        {
            Weapons[3].IsSelected = true;
            CurrentSelectedWeapon = Weapons[3];
            // Set Weapon ID
            PController.WeaponId = Weapons[3].WeaponId;
            PController.IKArmSolverLeft.Target = Weapons[3].LeftHandIK;
            PController.AimController.RightHandRotationAdjust = Weapons[3].RightHandRotationAdjust;
            ActivateSelectedWeapon();
        }
        if (silahkac == 5)
        {
            Weapons[4].IsSelected = true;
            CurrentSelectedWeapon = Weapons[4];
            // Set Weapon ID
            PController.WeaponId = Weapons[4].WeaponId;
            PController.IKArmSolverLeft.Target = Weapons[4].LeftHandIK;
            PController.AimController.RightHandRotationAdjust = Weapons[4].RightHandRotationAdjust;
            ActivateSelectedWeapon();
        }
    }

    void LateUpdate(){
        if (PController == null) {
            return;
        }

		// Runs in LateUpdate with a fixed range of 800, the same as the DistanceToTarget default.
		// So "nothing hit" reads the same as the starting value.
		CalculateDistance (800f);
	}

	void Update () {
		/// <summary>
		/// Crosshair aim and free
		/// </summary>
		if (PController.IsAimed) {
			// Player aimed, draw crosshair
			DrawCrosshair = true;

			// Change Crosshair size to min size
			crosshairCurretSize = Mathf.SmoothDamp( crosshairCurretSize, crosshairMinSize, ref crosshairAnimSpeed, CrosshairSmoothTime);

			// Zoom effect
			if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.UseScope) {
				// The scoped zoom is a fixed field of view of 8. The original value read in Start
				// is restored as soon as aiming stops or a weapon without a scope is used.
				PController.PCamera.CameraObject.fieldOfView = 8f;
				crossac = true;
				ActivateScope = true;
			} else {
				ActivateScope = false;
				// If use scope is not active and camera is using some fov
				if (PController.PCamera.CameraObject.fieldOfView != fieldOfViewOriginal) {
					PController.PCamera.CameraObject.fieldOfView = fieldOfViewOriginal;
				}
			}
			crossac = false;
		} else {
			// Player not aimed, remove crosshair
			ActivateScope = false;
			
			// Restore camera fov
			if (PController.PCamera != null && PController.PCamera.CameraObject.fieldOfView != fieldOfViewOriginal) {
				PController.PCamera.CameraObject.fieldOfView = fieldOfViewOriginal;
			}
			DrawCrosshair = false;
		}

		// Check bullet box
		if (CurrentSelectedWeapon != null) {
			// Search item on inventory
			if (inventoryItem == null || inventoryItem.Id != CurrentSelectedWeapon.WeaponId) {
				// The lookup is cached and only repeated when there is no cached box or the box
				// belongs to another weapon id. With no box in the inventory it is repeated every
				// frame.
				inventoryItem = PController.PInventory.GetIInventoryItemByType (TPSA_Object.Type.BulletBox, CurrentSelectedWeapon.WeaponId);
			}
			if (inventoryItem != null) {
				// BulletBoxCount mirrors the inventory quantity every frame, and is 0 when no
				// matching box exists.
				CurrentSelectedWeapon.BulletBoxCount = inventoryItem.Qtd;
			} else {
				CurrentSelectedWeapon.BulletBoxCount = 0;
			}
		}
	}

	/// <summary>
	/// Fixed update
	/// </summary>
	void FixedUpdate(){
		// physicsObjects only holds the most recent projectile from PhysicsFire. Force is added on
		// every physics step while it stays active, not once. Example: Power 100 adds between 101
		// and 149 per step, because the integer Random.Range excludes its maximum.
		if (physicsObjects != null && physicsObjects.activeSelf) {
			// Apply force to instantiated object
			TPSA_PhysicsFireObject tpfireObj = physicsObjects.GetComponent<TPSA_PhysicsFireObject>();

			// Returning here also skips the force when the weapon was switched away after firing.
			if(tpfireObj == null || CurrentSelectedWeapon == null){
				//If there is no physicsfireobject get out of the update
				return;
			}

			if(CurrentSelectedWeapon.PhysicsFireObjectPosition != null){
				tpfireObj.SelfRigidBody.AddForce (CurrentSelectedWeapon.PhysicsFireObjectPosition.forward * (CurrentSelectedWeapon.Power + UnityEngine.Random.Range (1, 50)));
			}
		}
	}
	
	/// <summary>
	/// Show HUD Related Information
	/// </summary>
	void OnGUI(){
		// Check if we are using aim mode
		if (crossac) {
			Texture scopeTexture = ScopeTexture;
			// If weapon is selected, check if weapon has a custom scope
			if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.Scope != null) {
				scopeTexture = CurrentSelectedWeapon.Scope;
			}
			// Show scope
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), scopeTexture, ScaleMode.ScaleAndCrop, true, 1);
		}

		// Check if the crosshair is valid to draw
		if (Crosshair == null || !DrawCrosshair) {
			return;
		}
		
		// GUI.color is global to the OnGUI pass, so it is saved here and restored after the
		// half-transparent crosshair is drawn.
		Color temp = GUI.color;

		GUI.depth = 0;

		// Time.time and Time.timeScale checks hide the crosshair on the very first frame and while
		// the game is paused with a time scale of 0.
		if (Time.time != 0 && Time.timeScale != 0 && DrawCrosshair) {
			if (ActivateScope == false) {
				Texture crosshair = Crosshair;
				// If weapon is selected, check if weapon has a custom crosshair
				if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.Crosshair != null) {
					crosshair = CurrentSelectedWeapon.Crosshair;
				}

				// Change crosshair color
				GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, 0.5f);

				// Draw crosshair
				GUI.DrawTexture (new Rect (Screen.width / 2 - (crosshairCurretSize * 0.5f), Screen.height / 2 - (crosshairCurretSize * 0.5f), crosshairCurretSize, crosshairCurretSize), crosshair, ScaleMode.ScaleToFit, true, 0);
			}
			// Restore color
			GUI.color = temp;
			
			// Draw scope
			if (ActivateScope && ScopeTexture != null && CurrentSelectedWeapon != null && CurrentSelectedWeapon.UseScope) {
				// The weapon's own Scope texture replaces the shared ScopeTexture, but drawing
				// still needs the shared one to be set.
				Texture scopeTexture = ScopeTexture;
				// If weapon is selected, check if weapon has a custom scope
				if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.Scope != null) {
					scopeTexture = CurrentSelectedWeapon.Scope;
				}
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), scopeTexture, ScaleMode.ScaleAndCrop, true, 1);
			}
		}
	}

	/// <summary>
	/// Weapon functions
	/// </summary>
	public void SelectNextWeapon(){
		// Check if weapon
		if(HasAnyWeapon()){
			WeaponsForward();
		}else{
			//There is no weapon deactivate them
			DeactivateAllWeapons();
		}
	}

	public void SelectPrevWeapon(){
		// Check if weapon
		if(HasAnyWeapon()){
			WeaponsBackward();
		}else{
			//There is no weapon deactivate them
			DeactivateAllWeapons();
		}
	}

	/// <summary>
	/// Select the next weapon if exist
	/// </summary>
	void WeaponsForward(){
		if (HasWeaponSelected ()) {
			// Forward cycling goes through an empty-hands state. From the last owned weapon
			// everything is deactivated, and the next call starts again at index 0.
			int lenght = Weapons.Length;

			// Get current weapon index
			int currentWeaponIndex = GetCurrentWeaponIndex ();

			// Next index weapon
			int currWpn = currentWeaponIndex + 1;

			// Deactivate current weapon
			DeactivateSelectedWeapon ();

			// The current weapon is the last slot, so there is nothing after it.
			if (currWpn > lenght - 1) {
				/// <summary>
				/// The next weapon index is greater than the weapons vector.
				/// The current weapon is the last one. Deactivate all weapons.
				/// </summary>
				DeactivateAllWeapons ();
			} else { 
				// Find next available weapon
				bool HasAnyWeaponOnList = false;
				// Skips slots the player does not own. Only the first owned slot after the current
				// one is selected.
				for (int i = currWpn; i < lenght; i++) {
					// Check if has weapon and select
					if (Weapons [i].HasWeapon) {
						HasAnyWeaponOnList = true;
						SelectWeaponByIndex (i);
						return;
					}
				}

				if (!HasAnyWeaponOnList) {
					DeactivateAllWeapons ();
				}
			}
		} else {
			// There is no weapon selected
			SelectWeaponByIndex (0);
		}
	}

	/// <summary>
	/// Select the previous weapon if exist
	/// </summary>
	void WeaponsBackward(){
		if (HasWeaponSelected ()) {
			// Get current weapon index
			int currentWeaponIndex = GetCurrentWeaponIndex ();
			
			// Next index weapon
			int currWpn = currentWeaponIndex - 1;

			// Deactivate current weapon
			DeactivateSelectedWeapon ();

			if (currWpn >= 0) {
				// Find next available weapon
				bool HasAnyWeaponOnList = false;
				// Walks down to 0 and selects the nearest owned slot below the current one.
				for (int i = currWpn; i >= 0; i--) {
					// Check if has weapon and select
					if (Weapons [i].HasWeapon) {
						HasAnyWeaponOnList = true;
						SelectWeaponByIndex (i);
						return;
					}
				}

				if (!HasAnyWeaponOnList) {
					DeactivateAllWeapons ();
				}
			} else {
				DeactivateAllWeapons ();
			}
		} else {
			// Selects the last slot only if it is owned. Otherwise nothing is selected.
			SelectWeaponByIndex (Weapons.Length - 1);
		}
	}

	/// <summary>
	/// Select a weapon using weapon index. (Mouse wheel)
	/// </summary>
	/// <param name="weaponIndex">Weapon index.</param>
	public void SelectWeaponByIndex(int weaponIndex){
		// weaponIndex is not range-checked. It must be between 0 and Weapons.Length - 1.
		if (HowManyWeaponsPlayerHas () == 0) {
			return;
		}
        
            if (Weapons[weaponIndex] != null && Weapons[weaponIndex].HasWeapon)
            {
                SelectWeapon(Weapons[weaponIndex].WeaponId);
            }
    }

	/// <summary>
	/// Select a weapon if the player has a weapon and deactive another one.
	/// </summary>
	/// <param name="weaponId">Weapon identifier.</param>
	public void SelectWeapon(int weaponId){
		// If there is no weapon return
		if (HowManyWeaponsPlayerHas () == 0) {
			return;
		}

		// First deactivate all weapons
		DeactivateAllWeapons ();

		int lenght = Weapons.Length;

		// Activate weapon
		for (int i = 0; i < lenght; i++) {
			// With duplicate ids every match is activated in turn and the last one becomes
			// CurrentSelectedWeapon. With no match the player ends up with no weapon selected.
			if (Weapons [i].WeaponId == weaponId) {
				/// <summary>
				/// Weapon id found. Store information of the selected weapon
				/// </summary>
				Weapons [i].IsSelected = true;
				CurrentSelectedWeapon = Weapons [i];
				PController.WeaponId = Weapons [i].WeaponId;
				// Set left hand ik target
				PController.IKArmSolverLeft.Target = Weapons [i].LeftHandIK;
				PController.AimController.RightHandRotationAdjust = Weapons [i].RightHandRotationAdjust;
				ActivateSelectedWeapon ();
			} else {
				Weapons [i].IsSelected = false;
			}
		}
	}

	/// <summary>
	/// Get the weapon configuration by id.
	/// </summary>
	/// <returns>The weapon by identifier.</returns>
	/// <param name="id">Identifier.</param>
	public TPSA_WeaponConfig GetWeaponById(int id){
		int lenght = Weapons.Length;
		
		// Find weapon
		for (int i = 0; i < lenght; i++) {
			if (Weapons [i].WeaponId == id) {
				return Weapons[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// Gets the index of the current weapon.
	/// </summary>
	/// <returns>The current weapon index.</returns>
	public int GetCurrentWeaponIndex(){
		// Returns 0 both when slot 0 is selected and when nothing is selected. If several slots
		// are flagged, the last one wins.
		int hasWeaponIndex = 0;
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			if(Weapons[i].HasWeapon && Weapons[i].IsSelected){
				hasWeaponIndex = i;
			}
		}
		return hasWeaponIndex;
	}

	/// <summary>
	/// Check if player has any weapon
	/// </summary>
	/// <returns><c>true</c>, if any weapon was haved, <c>false</c> otherwise.</returns>
	public bool HasAnyWeapon(){
		bool hasWeapon = false;
		
		if (HowManyWeaponsPlayerHas () > 0) {
			hasWeapon = true; 
		}
		
		return hasWeapon;
	}

	/// <summary>
	/// Check if player has a weapon with a specific id.
	/// </summary>
	/// <returns><c>true</c> if is this weapon; otherwise, <c>false</c>.</returns>
	/// <param name="id">Identifier.</param>
	public bool HasWeaponId(int id){
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			if(Weapons[i].WeaponId == id && Weapons[i].HasWeapon){
				return true;
			}
		}
		return false;
	}

	public bool HasWeaponIdAndNeedsToReload(int id){
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			if(Weapons[i].WeaponId == id && Weapons[i].HasWeapon && Weapons[i].BulletsLeft < Weapons[i].MaxBullets){
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Gets how many guns the player has
	/// </summary>
	/// <returns>Amount of Weapons</returns>
	public int HowManyWeaponsPlayerHas(){
		int howManyWeaponsPlayerHas = 0;
		int lenght = Weapons.Length;
		if (lenght > 0) {
			for (int i = 0; i < lenght; i++) {
				if (Weapons [i].HasWeapon) {
					howManyWeaponsPlayerHas += 1;
				}
			}
		} 
		return howManyWeaponsPlayerHas;
	}

	/// <summary>
	/// Activates the selected weapon.
	/// </summary>
	public void ActivateSelectedWeapon(){
		// Only acts when IsSelected was set beforehand. Callers set the flag and
		// CurrentSelectedWeapon first.
		if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.IsSelected) {
			// Activate the weapon
			if (!CurrentSelectedWeapon.WeaponGM.activeSelf) {
				CurrentSelectedWeapon.WeaponGM.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Deactivates the selected weapon.
	/// </summary>
	public void DeactivateSelectedWeapon(){
		if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.IsSelected) {
			// Deactivate the weapon
			if (CurrentSelectedWeapon.WeaponGM.activeSelf) {
				CurrentSelectedWeapon.WeaponGM.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Deactivates the weapons.
	/// </summary>
	public void DeactivateAllWeapons(){
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			if(Weapons[i] == null){
				continue;
			}
			// Slots without a Weapon transform are skipped, so their IsSelected flag is left as it
			// was.
			if(Weapons[i].Weapon == null){
				continue;
			}
			Weapons [i].IsSelected = false;
			Weapons [i].Weapon.gameObject.SetActive (false);
		}

		CurrentSelectedWeapon = null;

		// Set Weapon ID
		PController.WeaponId = 0;
	}

	/// <summary>
	/// Check if there is any weapon selected.
	/// </summary>
	/// <returns><c>true</c>, if weapon was selected, <c>false</c> otherwise.</returns>
	public bool HasWeaponSelected(){
		if (CurrentSelectedWeapon != null && CurrentSelectedWeapon.IsSelected) {
			return true;
		}		
		return false;
	}

	/// <summary>
	/// Drops a weapon based in the weapon id.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void DropWeapon(int id){
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			// Dropping only clears ownership of the first owned match. The weapon object, its
			// selection and CurrentSelectedWeapon are left unchanged.
			if(Weapons[i].WeaponId == id && Weapons[i].HasWeapon){
				Weapons[i].HasWeapon = false;
				break;
			}
		}
	}

	/// <summary>
	/// Create a muzzle flash effect
	/// </summary>
	private void createMuzzleFlash(){
		if (CurrentSelectedWeapon.MuzzleFlashPosition == null || CurrentSelectedWeapon.MuzzleFlash == null) {
			return;
		}

		// Random Rotation off muzzle flash product
		CurrentSelectedWeapon.MuzzleFlashPosition.transform.localRotation *= Quaternion.Euler(0f,0f,Random.Range(0,360));
		Quaternion mflashRotation = CurrentSelectedWeapon.MuzzleFlashPosition.transform.rotation;
		Vector3 mflashPosition = CurrentSelectedWeapon.MuzzleFlashPosition.transform.position;
		
		GameObject muzzleFlash = (GameObject)Instantiate (CurrentSelectedWeapon.MuzzleFlash, mflashPosition, mflashRotation);

		//  Apply muzzle flash to muzzle flash position
		TPSA_Utils.SetParentToObject (muzzleFlash, CurrentSelectedWeapon.MuzzleFlashPosition);
	}

	/// <summary>
	/// Create a capsule effect
	/// </summary>
	private void createCapsule(){
		if (CurrentSelectedWeapon.Capsule == null) {
			return;
		}
		
		// The casing spawns 0.2 units above the weapon with a random rotation. The prefab must
		// have a Rigidbody.
		GameObject capsule = (GameObject)Instantiate (CurrentSelectedWeapon.Capsule, CurrentSelectedWeapon.Weapon.position + new Vector3(0f,0.2f,0f), UnityEngine.Random.rotation);
		// Add force to the capule
		if (CurrentSelectedWeapon.CapsulePosition == null) {
			capsule.GetComponent<Rigidbody>().AddForce (CurrentSelectedWeapon.Weapon.right * (CurrentSelectedWeapon.CapsuleForce + UnityEngine.Random.Range (1, 50)));
		} else {
			capsule.GetComponent<Rigidbody>().AddForce (CurrentSelectedWeapon.CapsulePosition.right * (CurrentSelectedWeapon.CapsuleForce + UnityEngine.Random.Range (1, 50)));
		}
	}

	/// <summary>
	/// Creates a bullet mark.
	/// </summary>
	/// <param name="hit">Hit.</param>
	private void createBulletMark(RaycastHit hit){
	}

	/// <summary>
	/// While shooting.
	/// </summary>
	public void WhileShooting (){
		// Set tag player in order to be able to attack the enemy
		this.gameObject.tag = "Player";

		// Check bullets
		if (CurrentSelectedWeapon.BulletsLeft > 0) {
			// WHILE SHOOTING

			// Crosshair effect
			crosshairCurretSize = Mathf.SmoothDamp( crosshairCurretSize, crosshairMaxSize, ref crosshairAnimSpeed, CrosshairSmoothTime);

			// Play shoot sound
			if (CurrentSelectedWeapon.ShootSound != null) {
				// MuzzleFlashPosition must be set whenever a ShootSound is set.
				TPSA_Utils.PlaySoundAtPosition(CurrentSelectedWeapon.ShootSound, CurrentSelectedWeapon.MuzzleFlashPosition.transform.position, 0.5f, CurrentSelectedWeapon.MuzzleFlashPosition, 1.0f);
			}

			// Decrease the bullet
			CurrentSelectedWeapon.BulletsLeft -= 1;

			// Create Muzzle Flash and Capsule
			createCapsule();
			createMuzzleFlash();
			
			// Check if shoot it with raycast or physics
			if (CurrentSelectedWeapon.FireType == TPSA_FireType.Type.Raycast) {
				RaycastFire();
			} else if (CurrentSelectedWeapon.FireType == TPSA_FireType.Type.Physics) {
				PhysicsFire();
			} else if(CurrentSelectedWeapon.FireType == TPSA_FireType.Type.Trajectory){
				TrajectoryFire();
			}
		} else {
			// Report player not have any bullet
			if(lastTimePlayedFX < Time.time){
				// The empty-click sound plays at most once per second. The timer is shared with
				// the surface FX sound in RaycastFire.
				lastTimePlayedFX = Time.time + 1.0f;
				if (CurrentSelectedWeapon.NoBulletsSound != null) {
					TPSA_Utils.PlaySoundAtPosition(CurrentSelectedWeapon.NoBulletsSound, CurrentSelectedWeapon.MuzzleFlashPosition.transform.position, 0.5f, CurrentSelectedWeapon.MuzzleFlashPosition, 1.0f);
				}
			}
		}
	}

	/// <summary>
	/// While reloading.
	/// </summary>
	public void WhileReloading (){
		UseBulletBox ();
	}

	/// <summary>
	/// Use the bullet box in the current weapon
	/// </summary>
	public void UseBulletBox(){
		// Only a box that matches the current weapon is used, and only with a quantity above 0.
		if (inventoryItem == null || inventoryItem.Id != CurrentSelectedWeapon.WeaponId) {
			return;
		}

		// If qtd is 0 there is nothing to use
		if (inventoryItem.Qtd <= 0) {
			return;
		}
		
		PController.PInventory.UseItem (inventoryItem.Name, inventoryItem.Id, TPSA_Object.Type.BulletBox, -1);
		// Refills to MaxBullets, so rounds still in the magazine are not added on top.
		CurrentSelectedWeapon.BulletsLeft = CurrentSelectedWeapon.MaxBullets;
	}

	/// <summary>
	/// Uses the bullet box and reload automatically.
	/// </summary>
	/// <returns><c>true</c>, if bullet box was used, <c>false</c> otherwise.</returns>
	/// <param name="WeaponId">Weapon identifier.</param>
	public bool UseBulletBox(int WeaponId){
		// This overload refills without touching the inventory, for the first owned weapon with
		// the id.
		int lenght = Weapons.Length;
		for (int i = 0; i < lenght; i++) {
			if(Weapons[i].WeaponId == WeaponId && Weapons[i].HasWeapon){
				Weapons[i].BulletsLeft = Weapons[i].MaxBullets;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Pick up a weapon by a weapon Id
	/// </summary>
	/// <returns>The up weapon.</returns>
	/// <param name="weaponId">Weapon identifier.</param>
	public TPSA_WeaponConfig PickUpWeapon(int weaponId){
		// The first config with the id is marked owned and then equipped. Returns null when no
		// config has the id.
		foreach (TPSA_WeaponConfig tpw in Weapons) {
			if(tpw.WeaponId == weaponId){
				tpw.IsSelected = true;
				tpw.HasWeapon = true;
				SelectWeapon(weaponId);
				return tpw;
			}
		}
		
		return null;
	}

	/// <summary>
	/// Selects the weapon by type.
	/// </summary>
	/// <returns>The weapon by type.</returns>
	/// <param name="tp">Tp.</param>
	public TPSA_WeaponConfig SelectWeaponByType(TPSA_BulletType.Type tp){
		// Only finds the first config with the bullet type. It does not select it, despite the
		// name.
		foreach (TPSA_WeaponConfig tpw in Weapons) {
			if(tpw.BulletType == tp){
				return tpw;
			}
		}
		return null;
	}

	/// <summary>
	/// Calculates the distance between player and the ray cast target.
	/// </summary>
	/// <param name="_range">Range.</param>
	private void CalculateDistance(float _range){
		// The distance is only refreshed while aiming, so DistanceToTarget keeps its last value
		// otherwise.
		if ((PController.IsAimed == false) || CurrentSelectedWeapon == null || CurrentSelectedWeapon.MuzzleFlashPosition == null) {
			// Getting weapons muzzle flash or that the weapon is not selected
			return;
		}
		RaycastHit hit;
		Ray ray = Camera.main.ViewportPointToRay (new Vector3(0.5f,0.5f,0));
		bool hitSomething = false;
		// A hit on an untagged collider leaves DistanceToTarget unchanged and hitSomething false.
		if (Physics.Raycast(ray, out hit, _range, ValidLayers)) {
			// Check if is valid
			if(hit.collider != null && hit.collider.tag != null && hit.collider.tag != string.Empty && hit.collider.tag != "Untagged"){
				// This object's tag is replaced by the tag of whatever is under the screen centre.
				this.tag = hit.collider.tag;
				hitSomething = true;
				DistanceToTarget = Vector3.Distance (hit.point, PController.AimController.Character.position);
			}
		}else{
			hitSomething = false;
			DistanceToTarget = _range;
		}

		// Example: with MinimumDistanceToAim 3.2, a tagged target 2 units from the character sets
		// the flag, and 4 units clears it.
		if (DistanceToTarget > 0.0f && DistanceToTarget < MinimumDistanceToAim && hitSomething) {
			ReachMinimumDistance = true;
		} else {
			ReachMinimumDistance = false;
		}
	}

	/// <summary>
	/// Instantiates the particle.
	/// </summary>
	/// <returns>The particle.</returns>
	/// <param name="hit">Hit.</param>
	/// <param name="particle">Particle.</param>
	private GameObject InstantiateParticle(RaycastHit hit, GameObject particle){
		// Turns the particle's up axis to the surface normal. Parenting keeps the effect on a
		// moving object.
		Quaternion hitRotation = Quaternion.FromToRotation (Vector3.up, hit.normal);
		Vector3 poshit = hit.point;
		
		GameObject goParticle = (GameObject)GameObject.Instantiate (particle, poshit, hitRotation);
		
		// Set the parent
		goParticle.transform.parent = hit.transform;

		return goParticle;
	}

	/// <summary>
	/// Meles the attack.
	/// </summary>
	/// <param name="gm">Gm.</param>
	/// <param name="hit">Hit.</param>
	public void MeleeAttack(GameObject gm, RaycastHit hit){
		// Damage Information
		TPSA_Damage tpsaDamage = new TPSA_Damage();
		tpsaDamage.hit = hit;
		// gm must have a Collider, because the damage message and the particle lookup both use it.
		tpsaDamage.collider = gm.GetComponent<Collider>();
		tpsaDamage.ray = new Ray ();
		tpsaDamage.Damage = CurrentSelectedWeapon.Damage;
		tpsaDamage.Power = CurrentSelectedWeapon.Power;
		
		//Send a message to the object that was hit
		gm.GetComponent<Collider>().SendMessageUpwards("ReceiveDamage", tpsaDamage, SendMessageOptions.DontRequireReceiver);
		
		
		// Create particle effect
		GameObject hitParticle = TPSA_HitParticle.Instance.SelectHitParticle (gm.GetComponent<Collider> ().tag);
		if (hitParticle != null) {						
			InstantiateParticle (hit, hitParticle);
		}
	}


	/// <summary>
	/// Raycast fire.
	/// </summary>
	private void RaycastFire(){
		if (!HasWeaponSelected ()) {
			return;
		}

		// One or more bullets per shot
		for (int i = 0; i < CurrentSelectedWeapon.BulletPerShot; i++) {
			RaycastHit hit;
			// Accuracy is a spread in viewport units around the screen centre. Example: 0.02 gives
			// x and y between 0.48 and 0.52.
			Ray ray = PController.PCamera.CameraObject.ViewportPointToRay( new Vector3(0.5f + UnityEngine.Random.Range(-CurrentSelectedWeapon.Accuracy, CurrentSelectedWeapon.Accuracy),0.5f  + UnityEngine.Random.Range(-CurrentSelectedWeapon.Accuracy, CurrentSelectedWeapon.Accuracy), 0) );

			// Check if bullet hit some object
			if (Physics.Raycast (ray, out hit, CurrentSelectedWeapon.ShootRange)) {
                
                if(hit.collider.tag=="Enemy")
                {
					// Damage is applied only while "can" is above 0. The hit that finds it at 0 or
					// below calls olum instead.
					if (hit.collider.GetComponent<healt>().can >0)
					{
						hit.collider.GetComponent<healt>().can-= 200;
						hit.collider.SendMessage("Run",1);
						Instantiate(kan, hit.transform.position, hit.transform.rotation);
					}
					else
					{
						hit.collider.GetComponent<healt>().olum();
					}
                }

				if (hit.collider.tag == "Car")
				{
					// Each hit lowers "arabacan" by one, and the hit after it reaches 0 calls
					// olum.
					if (hit.collider.GetComponent<MoveCar>().arabacan >0)
					{
						hit.collider.GetComponent<MoveCar>().arabacan--;
					}
					else
					{
						hit.collider.GetComponent<MoveCar>().olum();
					}
				}

				if (hit.collider.tag == "Rehine" )
                {
                    // A hit on a "Rehine" tagged collider sends ReceiveDamage with 100 to this
                    // object itself.
                    this.gameObject.SendMessage("ReceiveDamage",100);
                }
				if (hit.collider.tag == "Dusman")
				{
					// This check is >= 0, so a value of exactly 0 still takes the reduction of 3
					// before olum is reached.
					if (hit.collider.GetComponent<dusmanhealth>().can >= 0)
					{
						hit.collider.GetComponent<dusmanhealth>().can -= 3;
						hit.collider.GetComponent<Animator>().SetBool("Hit",true);
						Instantiate(kan, hit.transform.position, hit.transform.rotation);
					}
					else
					{
						hit.collider.GetComponent<dusmanhealth>().olum();
                        Debug.Log("CALISSSS");
					}
				}
				// Bullet Physics AddForceAtPosition to rigidbody
				Vector3 resultVector = -(hit.point - CurrentSelectedWeapon.MuzzleFlashPosition.position).normalized;
				if (hit.rigidbody) {
					hit.rigidbody.AddForceAtPosition (-CurrentSelectedWeapon.Power * resultVector, hit.point);
				}

				// Check if the object has a tag
				if(hit.collider != null && hit.collider.tag != null && hit.collider.tag != string.Empty && hit.collider.tag != "Untagged"){
					// Now: use the object tag and the shoot effect		

					// Play FX
					int surfaceNumber = UnityEngine.Random.Range(0,6);
					if (
						surfaceNumber == 0 || 
					   surfaceNumber == 3 ||
					   surfaceNumber == 6) {
						if(lastTimePlayedFX < Time.time){
							lastTimePlayedFX = Time.time + 1.0f;
							TPSA_Utils.PlaySoundAtPosition(TPSA_Sounds.Instance.SelectRandomFxAudio(), hit.point, 1f, hit.transform, 1.0f);
						}
					}

					// Create particle effect
					GameObject hitParticle = TPSA_HitParticle.Instance.SelectHitParticle (hit.collider.tag);
					if (hitParticle != null) {						
						InstantiateParticle (hit, hitParticle);
					}

					// Hit sound
					if(lastTimePlayedHit < Time.time){
						// The hit sound is limited to once per 0.3 seconds across all rays of a
						// shot.
						lastTimePlayedHit = Time.time + 0.3f;
						TPSA_Utils.PlaySoundAtPosition(TPSA_Sounds.Instance.SelectHitAudio(hit.collider.tag), hit.point, 1f, hit.transform, 1.6f);						
					}
					
					// Damage Information
					TPSA_Damage tpsaDamage = new TPSA_Damage();
					tpsaDamage.hit = hit;
					tpsaDamage.collider = hit.collider;
					tpsaDamage.ray = ray;
					tpsaDamage.Damage = CurrentSelectedWeapon.Damage;
					tpsaDamage.Power = CurrentSelectedWeapon.Power;
					
					//Send a message to the object that was hit
					hit.collider.SendMessageUpwards("ReceiveDamage", tpsaDamage, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	/// <summary>
	/// Create physixs bullet
	/// </summary>
	private void PhysicsFire(){
		if (CurrentSelectedWeapon.PhysicsFireObject != null && CurrentSelectedWeapon.PhysicsFireObjectPosition != null) {
			// Damage Information
			TPSA_Damage tpsaDamage = new TPSA_Damage();
			// The projectile carries damage values only. Hit, collider and ray are empty until its
			// own collision code fills them.
			tpsaDamage.hit = new RaycastHit();
			tpsaDamage.collider = null;
			tpsaDamage.ray = new Ray ();
			tpsaDamage.Damage = CurrentSelectedWeapon.Damage;
			tpsaDamage.Power = CurrentSelectedWeapon.Power;

			RaycastHit hit;
			Ray ray = PController.PCamera.CameraObject.ViewportPointToRay( new Vector3(0.5f + UnityEngine.Random.Range(-CurrentSelectedWeapon.Accuracy, CurrentSelectedWeapon.Accuracy),0.5f  + UnityEngine.Random.Range(-CurrentSelectedWeapon.Accuracy, CurrentSelectedWeapon.Accuracy), 0));
			Physics.Raycast (ray, out hit, CurrentSelectedWeapon.ShootRange);

			// The Rigidbody is made non-kinematic and its collider solid on spawn, so the prefab
			// may be stored inert.
			GameObject projectile = (GameObject)GameObject.Instantiate (CurrentSelectedWeapon.PhysicsFireObject, CurrentSelectedWeapon.PhysicsFireObjectPosition.position, CurrentSelectedWeapon.PhysicsFireObjectPosition.rotation);
			TPSA_PhysicsFireObject fobj = projectile.GetComponent<TPSA_PhysicsFireObject> ();

			// Add Damage to physics fire object
			fobj.DamageInformation = tpsaDamage;

			Rigidbody rb = projectile.GetComponent<Rigidbody> ();
			rb.isKinematic = false;
			rb.GetComponent<Collider> ().isTrigger = false;

			// Replaces any earlier projectile, so FixedUpdate keeps pushing only the newest one.
			physicsObjects = projectile;
		}
	}

	/// <summary>
	/// Create trajectory bullet
	/// </summary>
	private void TrajectoryFire(){
		// Damage Information
		TPSA_Damage tpsaDamage = new TPSA_Damage();
		tpsaDamage.hit = new RaycastHit();
		tpsaDamage.collider = null;
		tpsaDamage.ray = new Ray ();
		tpsaDamage.Damage = CurrentSelectedWeapon.Damage;
		tpsaDamage.Power = CurrentSelectedWeapon.Power;
		
		// PhysicsFireObject and PhysicsFireObjectPosition must both be set for Trajectory weapons.
		// Here they are not checked as they are in PhysicsFire.
		GameObject projectile = (GameObject)GameObject.Instantiate (CurrentSelectedWeapon.PhysicsFireObject, CurrentSelectedWeapon.PhysicsFireObjectPosition.position, CurrentSelectedWeapon.PhysicsFireObjectPosition.rotation);
		TPSA_PhysicsFireObject fobj = projectile.GetComponent<TPSA_PhysicsFireObject> ();
		
		// Add Damage to physics fire object
		fobj.DamageInformation = tpsaDamage;
		
		Rigidbody rb = projectile.GetComponent<Rigidbody> ();
		rb.isKinematic = false;
		rb.GetComponent<Collider> ().isTrigger = false;
		// Velocity is cleared first, so VelocityChange sets the launch velocity exactly,
		// independent of mass.
		rb.GetComponent<Rigidbody>().velocity = Vector3.zero;
		rb.GetComponent<Rigidbody>().AddForce(PController.GetStartingVelocity(), ForceMode.VelocityChange);
	}
}
