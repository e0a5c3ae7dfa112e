/*
 * Spawns a random blood splatter prefab when Blood is called with 1.
 */
using UnityEngine;

public class Example : MonoBehaviour
{
    public GameObject[] bloodSplatter;
    int random;
    public void Blood(int kan)
    {
        if(kan == 1)
        {
            splatter();
        }
    }
    public void splatter()
    {
        // Integer Random.Range leaves out its upper bound, so this gives 0 to 4. Values 0 to 3
        // spawn the prefab at that index, and 4 spawns nothing.
        random = Random.Range(0, 5);
        if (random == 0) 
            Instantiate(bloodSplatter[0]);
        if (random == 1) 
            Instantiate(bloodSplatter[1]);
        if (random == 2) 
            Instantiate(bloodSplatter[2]);
        if (random == 3) 
            Instantiate(bloodSplatter[3]);
    }
}
