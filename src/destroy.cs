using UnityEngine;

public class destroy : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Called by name, so renaming dest would silently stop the removal.
        Invoke("dest", 3F);
    }

    public void dest()
    {
        Destroy(gameObject);
    }
}
