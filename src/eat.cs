/*
 * The eat button sets press at once, and a coroutine sets eatgameplay.end three seconds later.
 */
using UnityEngine;
using System.Collections;

public class eat : MonoBehaviour {
    public static bool press = false;

    // The eat button's On Click
    public void eatAnimal()
    {
        press = true;
        StartCoroutine(eating());
    }

    IEnumerator eating()
    {
        yield return new WaitForSeconds(3.0f);
        eatgameplay.end = true;
    }
}
