using UnityEngine;

/// <summary>
/// A full-screen overlay that fades from startColor to endColor over duration seconds, then removes
/// its own object.
/// </summary>
public class Blood_Splatter : MonoBehaviour {

    public Color startColor = new Color (1, 1, 1, 1); // Color alpha set to 1 (can see).
    public Color endColor = new Color (1, 1, 1, 0); // Color alpha set to 0 (cant see)
    public float duration = 1.0f; // How long until the image becomes transparent;
    float t; // Used for the Lerp equation to transition from startColor to endColor.
    public Texture2D bloodTexture; // The blood splatter image we made for this effect.
    [HideInInspector] internal Color currentColor = new Color (); // The current color we are using. At the end it will have the same value as endColor;

    void Start () { // Used for intalization.
	t = Time.time; // It sets the beginning time.
	currentColor = startColor;
	Destroy (gameObject, duration+1); // Destroys the object after the effect finishes + 1. (overkill but better safe than sorry.);
    }
	
    void OnGUI () { // This is used for User Interface (UI) in games. 
	// A lower depth draws on top, so this overlay covers GUI drawn at greater depths.
	GUI.depth = -1;
	GUI.color = currentColor; // Changes the color to the current color by the Lerp Equation.
	GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bloodTexture); // Draws the texture. Think of this as a sprite.
    }

    void Update () {
	// Lerp clamps its factor to 0..1, so the colour holds at endColor after duration. For example,
	// with duration 1 and 0.5 s elapsed, alpha is 0.5.
	currentColor = Color.Lerp (startColor, endColor, (Time.time - t) / duration); // The Lerp Equation. It transitionz from startColor to endColor.
    }
}
