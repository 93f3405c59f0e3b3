using UnityEngine;

public class enterINDen : MonoBehaviour {
    /// <summary>
    /// Static and shared by every den trigger, so leaving any one of them clears it.
    /// </summary>
    public static bool denEntrance = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {


        if (col.gameObject.tag == "Player")
        {
         
            denEntrance = true;


        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            denEntrance = false;
        }
    }
}
