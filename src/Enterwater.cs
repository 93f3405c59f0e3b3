/*
 * Keeps the shared static swim flag true while this object's collider stays in a Water-tagged
 * trigger, and false once it leaves.
 */
using UnityEngine;

public class Enterwater : MonoBehaviour {
    public static bool swim = false;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerStay(Collider col)
    {


        if (col.gameObject.tag == "Water")
        {

           

            swim = true;
          


        }
    }
    void OnTriggerEnter(Collider col)
    {
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Water")
        {
            // Only exit clears it, and the flag is static, so any instance leaving water resets it
            // for all.
            swim = false;
        
        }

    }
}
