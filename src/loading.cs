/*
 * Shows one random tip and a fill bar that grows each frame; once the bar passes 0.99, the loading
 * text gives way to a tap button whose runscene loads scene 4 for mode M1 or scene 5 for M2.
 */
using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour {

	public Image im;
	public Text[] tips;
	public GameObject tapbtn;
	public Text loadingtxt;
	public Text taptxt;

	public  bool adsOff;

	void Start () {

		for (int i = 0; i < tips.Length; i++) {
		
		tips[i].gameObject.SetActive(false);
	
		}
		tips[Random.Range (0, 9)].gameObject.SetActive(true);
		tapbtn.SetActive (false);
		loadingtxt.gameObject.SetActive(true);
		taptxt.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// The bar grows per frame, not per second: from empty it takes about 496 frames, some 8
		// seconds at 60 fps.
		im.fillAmount += 0.002f;
		if (im.fillAmount > 0.99) {
			loadingtxt.gameObject.SetActive(false);
			taptxt.gameObject.SetActive(true);
			tapbtn.SetActive (true);
		}
	}
	public void runscene()
	{
		if (PlayerPrefs.GetString ("SceneSelection") == "M1") {

			Application.LoadLevel(4);
		}
		if (PlayerPrefs.GetString ("SceneSelection") == "M2") {

			Application.LoadLevel(5);
		}

	}
}
