using UnityEngine;

public class MoveCar : MonoBehaviour {
    /// <summary>
    /// Hits the car still takes; RaycastFire lowers it by one and the hit after 0 calls olum.
    /// </summary>
    public int arabacan = 3;
    public float hiz = 8f;

    // Update is called once per frame
    void Update () {
        // Stands while an arabadurdurma zone holds the shared flag.
        if (!arabadurdurma.dur)
        {
            transform.Translate(0, 0, hiz * Time.deltaTime);
        }
    }
    public void olum()
    {
        Destroy(gameObject);
    }
}
