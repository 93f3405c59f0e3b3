using UnityEngine;

public class Pick : MonoBehaviour {
    public static bool PickAnimal = false;
	// Use this for initialization
	void Start () {
        PickAnimal = false;
	}

    // The pick button's On Click
    public void pickAnimal()
    {
        PickAnimal = true;
    }
}
