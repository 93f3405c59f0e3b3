/*
 * Keeps the shared showeatbtn flag true while an object tagged Player is inside this trigger, from
 * entering until leaving.
 */
using UnityEngine;

public class show_eatbtn : MonoBehaviour {
    public static bool showeatbtn = false;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            showeatbtn = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            showeatbtn = false;
        }
    }
}
