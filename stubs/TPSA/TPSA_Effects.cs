// Replacement for the shooter kit's hit effects, sounds and helpers. Each Instance is the one in
// the scene, or an empty one made when the scene has none.
using UnityEngine;

public class TPSA_HitParticle : MonoBehaviour
{
	static TPSA_HitParticle instance;
	public string[] Tags = new string[0];
	public GameObject[] Particles = new GameObject[0];

	public static TPSA_HitParticle Instance => instance != null ? instance : new GameObject ("TPSA_HitParticle").AddComponent<TPSA_HitParticle> ();

	void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// The hit-effect prefab set for that tag, or null.
	/// </summary>
	public GameObject SelectHitParticle (string tag)
	{
		int index = System.Array.IndexOf (Tags, tag);
		return index < 0 ? null : Particles[index];
	}
}

public class TPSA_Sounds : MonoBehaviour
{
	static TPSA_Sounds instance;
	public AudioClip[] FxAudios = new AudioClip[0];
	public string[] HitTags = new string[0];
	public AudioClip[] HitAudios = new AudioClip[0];

	public static TPSA_Sounds Instance => instance != null ? instance : new GameObject ("TPSA_Sounds").AddComponent<TPSA_Sounds> ();

	void Awake ()
	{
		instance = this;
	}

	public AudioClip SelectRandomFxAudio ()
	{
		return FxAudios.Length == 0 ? null : FxAudios[Random.Range (0, FxAudios.Length)];
	}

	public AudioClip SelectHitAudio (string tag)
	{
		int index = System.Array.IndexOf (HitTags, tag);
		return index < 0 ? null : HitAudios[index];
	}
}

public static class TPSA_Utils
{
	/// <summary>
	/// Plays the clip from a sound object at that place, under parent, for a second; nothing when
	/// the clip is null.
	/// </summary>
	public static void PlaySoundAtPosition (AudioClip clip, Vector3 position, float volume, Transform parent, float pitch)
	{
		if (clip == null) {
			return;
		}
		GameObject sound = new GameObject ("Sound " + clip.name);
		sound.transform.position = position;
		sound.transform.parent = parent;
		AudioSource source = sound.AddComponent<AudioSource> ();
		source.pitch = pitch;
		source.PlayOneShot (clip, volume);
		Object.Destroy (sound, 1f);
	}

	public static void SetParentToObject (GameObject child, Transform parent)
	{
		child.transform.parent = parent;
	}
}
