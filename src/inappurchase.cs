/*
 * Runs a skin shop for the tiger that is paid from the saved Totalscore. textures previews skin 0
 * to 9 on the tiger, then either saves it as the current skin or opens the buy panel with its
 * price. buy then charges the score, marks the skin owned and saves it. Skin n from 1 to 9 is
 * owned when the PlayerPrefs key car(n-1) holds 1, and skin 0 is free. Update re-reads the score
 * and those flags every frame, which is how buy's writes reach the fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class inappurchase : MonoBehaviour {

	public GameObject buyy;
	public Renderer tiger;
	public Texture2D[] tigertexture;

	public Text scoretxt;

	public Text Tigerprice;

	/// <summary>
	/// Holds the index last passed to textures; buy charges for this skin, so textures must run
	/// first.
	/// </summary>
	public int textureNo;
	string car0, car1, car2;
	private string setTexture;
	private int purchasedcar0;
	private int purchasedcar1;
	private int purchasedcar2;
	private int purchasedcar3;
	private int purchasedcar4;
	private int purchasedcar5;
	private int purchasedcar6;
	private int purchasedcar7;
	private int purchasedcar8;
	private int purchasedcar9;
	private int purchasedcar10;
	private gameplay gpPlay;
	private int scorecount;

	public static int set;

	// Use this for initialization
	void Start () 
	{
		buyy.SetActive (false);
		gpPlay = FindObjectOfType (typeof(gameplay)) as gameplay;

		// PlayerPrefs.GetInt gives 0 for a missing key, so a new player starts with a score of 0
		// and no skin owned.
		scorecount = PlayerPrefs.GetInt ("Totalscore");

		purchasedcar0 = PlayerPrefs.GetInt ("car0");
		purchasedcar1 = PlayerPrefs.GetInt ("car1");


		Debug.Log (scorecount);
		scoretxt.text = scorecount.ToString ();
		count = 0;

	}

	// Update is called once per frame
	void Update () {
		// set is static, so it outlives this object: once any instance has set it to 1, the saved
		// skin is not applied again here.
		if (set == 0) {
			textureNo = PlayerPrefs.GetInt ("setTexture");
			tiger.material.mainTexture = tigertexture [textureNo];
			set = 1;
		}
		// Re-reading every frame keeps scorecount and the flags in step with buy, which writes
		// only to PlayerPrefs; the fields catch up on the next frame.
		scorecount = PlayerPrefs.GetInt ("Totalscore");
		scoretxt.text = scorecount.ToString ();
		purchasedcar0 = PlayerPrefs.GetInt ("car0");
		purchasedcar1 = PlayerPrefs.GetInt ("car1");
		purchasedcar2 = PlayerPrefs.GetInt ("car2");
		purchasedcar3 = PlayerPrefs.GetInt ("car3");
		purchasedcar4 = PlayerPrefs.GetInt ("car4");
		purchasedcar5 = PlayerPrefs.GetInt ("car5");
		purchasedcar6 = PlayerPrefs.GetInt ("car6");
		purchasedcar7 = PlayerPrefs.GetInt ("car7");
		purchasedcar8 = PlayerPrefs.GetInt ("car8");
	
	}
	/// <summary>
	/// Callers pass indices 0 to 9, and tigertexture must hold at least 10 entries; any other
	/// number changes textureNo and nothing else. The chosen texture is shown on the tiger in every
	/// case, but it is saved as setTexture only when it is free or owned.
	/// </summary>
	public void textures(int no)
	{
		print (scorecount);
		textureNo = no;
		if (textureNo == 0) {
			buyy.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("setTexture", textureNo);
			tiger.material.mainTexture = tigertexture [0];

		} 



		if (textureNo == 1) {
			tiger.material.mainTexture = tigertexture [1];

			// Across the three checks only the skin's own flag decides the outcome: if the skin is
			// owned, the panel hides and the skin is saved; if not, the panel shows the price
			// whether or not the score would cover it.
			if (scorecount < 3000  && purchasedcar0 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:3000";
			}

			if (purchasedcar0 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar0 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:3000";
			}

		}

		if (textureNo == 2) {
			tiger.material.mainTexture = tigertexture [2];

			if (scorecount < 5000&&  purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:5000";
			}

			if (purchasedcar1 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:5000";
			}

		}
		// From skin 3 on, the price grows by 1000 per skin: 6000 for skin 3, up to 12000 for skin
		// 9.
		if (textureNo == 3) {
			tiger.material.mainTexture = tigertexture [3];

			if (scorecount < 6000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:6000";

			}

			if (purchasedcar2 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar2 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:6000";
			}

		}
		if (textureNo == 4) {
			tiger.material.mainTexture = tigertexture [4];

			if (scorecount < 7000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:7000";

			}

			if (purchasedcar3 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar3 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:7000";
			}

		}

		if (textureNo == 5) {
			tiger.material.mainTexture = tigertexture [5];

			if (scorecount < 8000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:8000";
			}

			if (purchasedcar4 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar4 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:8000";
			}

		}
		if (textureNo == 6) {
			tiger.material.mainTexture = tigertexture [6];
			if (scorecount < 9000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:9000";
			}

			if (purchasedcar5 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar5 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:9000";
			}

		}
		if (textureNo == 7) {
			tiger.material.mainTexture = tigertexture [7];

			if (scorecount < 10000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:10000";
			}

			if (purchasedcar6 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar6 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:10000";
			}

		}

		if (textureNo == 8) {
			tiger.material.mainTexture = tigertexture [8];

			if (scorecount < 11000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:11000";
			}

			if (purchasedcar7 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar7 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:11000";
			}

		}

		if (textureNo == 9) {
			tiger.material.mainTexture = tigertexture [9];

			if (scorecount < 12000 && purchasedcar1 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:12000";
			}

			if (purchasedcar8 == 1) {
				buyy.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("setTexture", textureNo);
			}
			if (purchasedcar8 == 0) {
				buyy.gameObject.SetActive (true);
				Tigerprice.text = "$:12000";
			}

		}



	}
	/// <summary>
	/// Charges for the skin that textures last chose, and only the one block matching it can run.
	/// With too little score, or for skin 0, nothing changes and the panel stays. Example: a score
	/// of 5200 with skin 2 leaves Totalscore 200, car1 = 1 and setTexture 2, and the next Update
	/// shows 200.
	/// </summary>
	public void buy()
	{


		if (textureNo == 1 && scorecount >= 3000) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-3000);
			PlayerPrefs.SetInt ("car0", 1);
		
		}

		if (textureNo == 2 && scorecount >= 5000) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-5000);
			PlayerPrefs.SetInt ("car1", 1);

		}

		if (textureNo == 3 && scorecount >= 6000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-6000);
			PlayerPrefs.SetInt ("car2", 1);

		}
		if (textureNo == 4 && scorecount >= 7000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-7000);
			PlayerPrefs.SetInt ("car3", 1);

		}

		if (textureNo == 5 && scorecount >= 8000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-8000);
			PlayerPrefs.SetInt ("car4", 1);

		}
		if (textureNo == 6 && scorecount >= 9000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-9000);
			PlayerPrefs.SetInt ("car5", 1);

		}

		if (textureNo == 7 && scorecount >= 10000 ) 
		{
			buyy.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-10000);
			PlayerPrefs.SetInt ("car6", 1);

		}

		if (textureNo == 8 && scorecount >= 11000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-11000);
			PlayerPrefs.SetInt ("car7", 1);

		}
		if (textureNo == 9 && scorecount >= 12000 ) 
		{
			buyy.gameObject.SetActive (false);

			PlayerPrefs.SetInt ("setTexture", textureNo);
			PlayerPrefs.SetInt("Totalscore", scorecount-12000);
			PlayerPrefs.SetInt ("car8", 1);

		}



	}

	public static int count = 0;
}
