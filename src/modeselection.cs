using UnityEngine;

public class modeselection : MonoBehaviour {

    // The mode buttons' On Click: the mode that loading, gameplay and eatgameplay read
	public void mode1()
	{
		PlayerPrefs.SetString("SceneSelection", "M1");
		Application.LoadLevel(2);
	}

	public void mode2()
	{
		PlayerPrefs.SetString("SceneSelection", "M2");
		Application.LoadLevel(2);
	}
}
