/*
 * Sets the shared drinkWater flag while an object tagged Player stays in this trigger, and clears
 * it when that object leaves.
 */
using UnityEngine;

public class water : MonoBehaviour {
    public static bool drinkWater = false;

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            drinkWater = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            drinkWater = false;
        }
    }
}
