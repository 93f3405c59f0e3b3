using UnityEngine;

public class energy : MonoBehaviour {
    public static bool fuel=false;
	// Use this for initialization
	void Start () {
        fuel = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// fuel is static, so any energy trigger sets it and every instance's Start clears it.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        
        if (col.gameObject.tag == "Player")
        {
            fuel = true;
            print(fuel);
        }
    }
    
}
