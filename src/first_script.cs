using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using GameAnalyticsSDK;
using ConsoliDLL;

public class guimenu : MonoBehaviour 
{
	public GameObject Mainmenu;
	public GameObject quitMenu;

	public Button play;
	public Button more;
	public Button rate;
	public Button volumeBtn;
	public Button exit;
	public GameObject rateUs;
	public GameObject [] tiger;
	public Texture2D[] tigerTexture;
	private float sec;
	public bool adsOff;
	public GameObject btn1;
	private Color col;

	void Start() 
	{
		
		ConsoliAds.Instance.initialize(true);

		GameAnalytics.Initialize();

		GameAnalytics.StartSession();

		Time.timeScale = 1;

		play = play.GetComponent<Button>();
		more = more.GetComponent<Button>();
		rate = rate.GetComponent<Button>();
		exit = exit.GetComponent<Button>();

		quitMenu.SetActive (false);
		rateUs.SetActive (false);

		volumeBtn = volumeBtn.GetComponent<Button>();



	}
		

	public void PlayGame() 
	{
		Application.LoadLevel (1);
	}
		

	void Update()
	{
		sec += Time.deltaTime;
		int secEvo = Mathf.FloorToInt(sec);

		if(secEvo%5==0)
		{
			if(skybox)
			{
			sky++;
				if(sky==6)
				{
				sky = 1;
				}
			skybox = false;
			}
			return;
		}

		myTimer += Time.deltaTime;
		int secEvo1 = Mathf.FloorToInt(myTimer);

		if(secEvo1%2==0)
		{
			if(j==0)
			{
			tiger[0].GetComponent<SkinnedMeshRenderer> ().material.mainTexture = tigerTexture [i];
			i++ ;
			j=1;
			}

			if(i==tigerTexture.Length)
			{
			i=0;
			}
		}

		if (secEvo1 % 2 != 0) {

			j = 0;

		}
	}

	public void triggerAudio()
	{
		if (AudioListener.volume > 0) 
		{
			AudioListener.volume = 0;
			volumeBtn.GetComponent<Image> ().sprite = Resources.Load<Sprite>("off");
		} 
		else 
		{
			AudioListener.volume = 1;
			volumeBtn.GetComponent<Image> ().sprite = Resources.Load<Sprite>("on");
		}
	}

	public void ExitGame()
	{
		Mainmenu.SetActive (false);
		rateUs.SetActive (true);
		play.enabled = false;

		rate.enabled = false;
		more.enabled = false;
		exit.enabled = false;

		volumeBtn.enabled = false;


	}


	public void NoPress()
	{
		quitMenu.SetActive(false);
		Mainmenu.SetActive (true);
		play.enabled = true;

		rate.enabled = true;
		more.enabled = true;

		volumeBtn.enabled = true;


		exit.enabled = true;
	}

	public void YesPress()
	{
		GameAnalytics.EndSession();

		Application.Quit();
	}
	public void rateWindow()
	{
		GameAnalytics.NewProgressionEvent(GAProgressionStatus.Rate, "Rate", "Yes");

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}

	public void moreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}


	public void noRate()
	{
		Mainmenu.SetActive (false);
		rateUs.SetActive (false);
		quitMenu.SetActive(true);

	}

	public void rateNow()
	{
		GameAnalytics.NewProgressionEvent(GAProgressionStatus.Rate, "Rate", "Yes");

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
		rateUs.SetActive(false);
		quitMenu.SetActive (true);
	}

	public void ok()
	{
		play.enabled = true;

		rate.enabled = true;
		more.enabled = true;

		volumeBtn.enabled = true;


		exit.enabled = true;

	}


	int i=0;
	int j=0;
	int sky =0;

	public float myTimer = 200f;
	bool skybox = true;

}

public class HealthEnergy : MonoBehaviour 
{
	[SerializeField] public GameObject targetPlayer;
	public UnityEngine.UI.Image healthSlider;
	public UnityEngine.UI.Image energySlider;
	public UnityEngine.UI.Text hpText;
	public UnityEngine.UI.Text mpText;
	private StatusC statusC;

	private int _maxHealth;
	private int _maxEnergy;
	private float _health;
	private float _energy;


	void Start()
	{
		if (targetPlayer == null) {
			targetPlayer = GameObject.FindGameObjectWithTag ("Player");
		}

		statusC = targetPlayer.GetComponent<StatusC>();

		_maxHealth = statusC.maxHealth;
		_maxEnergy = statusC.maxMana;
	}

	void Update() 
	{
		if (!targetPlayer) {
			return;
		}

		if (statusC) {

			_maxHealth = statusC.maxHealth;
			_health = statusC.health;
			_maxEnergy = statusC.maxMana;
			_energy = statusC.mana;

			if (healthSlider)
				healthSlider.fillAmount = Mathf.Lerp (healthSlider.fillAmount, _health / _maxHealth,  Time.deltaTime * 1.5f);
			if (energySlider)
				energySlider.fillAmount = Mathf.Lerp(energySlider.fillAmount, _energy / _maxEnergy, Time.deltaTime * 1.5f);
		}
			
		if (hpText) {
			hpText.text = _health + "/" + _maxHealth;
		}

		if (mpText) {
			mpText.text = Mathf.FloorToInt (_energy) + "/" + _maxEnergy;
		}
	}
}

public class idleinocent : MonoBehaviour {

	GameObject player;
	GameObject mate;
	public GameObject enemy;
	public GameObject cam;
	public static bool sound = false;
	float dist;
	float dist1;
	public GameObject[] enemies;
	AudioClip attackSound;
	public AudioClip attackSound1;
	public static bool soundstop;
	public static bool run;
	int i;
	int j;
	int z;
	int y;
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
		player = GameObject.FindGameObjectWithTag ("Player");
		mate = GameObject.FindGameObjectWithTag ("Ally");
		enemies = GameObject.FindGameObjectsWithTag ("attack");
		cam = GameObject.FindGameObjectWithTag ("MainCamera");
		if (player != null) {
			dist = Vector3.Distance (transform.position, player.transform.position);
			if (dist > 20.0f) {
				run = false;
				GetComponent<AudioSource> ().clip = null;
				GetComponent<AudioSource> ().Stop ();
				if (y == 0) {
				attackSound = (AudioClip) Resources.Load ("naturesounds 1" , typeof(AudioClip));
				cam.GetComponent<AudioSource>().clip = attackSound ;
				cam.GetComponent<AudioSource>().Play(); 
	
				y = 1;
				}
				i = 0;
				j = 0;
				z=0;
			} else if (dist < 18.0f)
					{
				run = true;
				 y=0;
				if (z == 0) {
				attackSound = (AudioClip) Resources.Load ("AttackSound" , typeof(AudioClip));
				cam.GetComponent<AudioSource>().clip = attackSound ;
				cam.GetComponent<AudioSource>().Play();

				z=1;
				}
			for (int i = 0; i < enemies.Length; i++) {
				if (enemies [i].GetComponent<AudioSource> ().clip == null && j == 0) {
					StartCoroutine (soundplay ());
					GetComponent<AudioSource> ().clip = attackSound1;
					GetComponent<AudioSource> ().Play ();
					j = 1;

				}
			}
			}
		}
	}
	IEnumerator soundplay()
	{
		yield return new WaitForSeconds (2.0f);

		GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (7.0f);
		j = 0;
	}
}

public class inappurchase : MonoBehaviour {

	public GameObject buyy;
	public Renderer tiger;
	public Texture2D[] tigertexture;

	public Text scoretxt;

	public Text Tigerprice;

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

		scorecount = PlayerPrefs.GetInt ("Totalscore");

		scorecount = PlayerPrefs.GetInt ("Totalscore");
		scoretxt.text = scorecount.ToString ();

		purchasedcar0 = PlayerPrefs.GetInt ("car0");
		purchasedcar1 = PlayerPrefs.GetInt ("car1");


		Debug.Log (scorecount);
		scoretxt.text = scorecount.ToString ();
		count = 0;

	}

	// Update is called once per frame
	void Update () {
		if (set == 0) {
			textureNo = PlayerPrefs.GetInt ("setTexture");
			tiger.material.mainTexture = tigertexture [textureNo];
			set = 1;
		}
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

public class InDen : MonoBehaviour {

	bool sleepplayer;
	bool stayFamily;
	bool Sit; 
   public Animation[] anim;
   public AIfriendC[] mateChild;
	public PlayerAnimationC player;
	public GameObject pati;
	public GameObject cfpp1;
	// Use this for initialization


	void Start () 
	{

		pati.SetActive (false);

		for (int i = 0; i < anim.Length; i++) 
		{
			anim [i].GetComponent<Animation> ();
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (enterINDen.denEntrance) 
		{
			pati.SetActive (true);
		}

		if (!enterINDen.denEntrance) 
		{
			pati.SetActive (false);
		}
	}
	public void sleep()
	{
		sleepplayer = !sleepplayer;
		if (sleepplayer) {
			cfpp1.SetActive (false);
			for (int i = 0; i < anim.Length; i++) {
				anim [i].GetComponent<Animation> ().Play ("StartRest");
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = false;
			
			}

			StartCoroutine (startsleep ());
			player.GetComponent<PlayerAnimationC> ().enabled = false;
		
		}
		if (!sleepplayer) {
			cfpp1.SetActive (true);
			for (int i = 0; i < anim.Length; i++) {
				
				anim [i].GetComponent<Animation> ().Play ("EndRest");
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = true ;

			
			}
			player.GetComponent<PlayerAnimationC> ().enabled = true;
		}
	}
	public void stayinDen()
	{
		stayFamily = !stayFamily;
		if (stayFamily) {
			for (int i = 0; i < anim.Length; i++) {
				if (i != 0) {
					anim [i].GetComponent<Animation> ().Play ("StartRest");
				}
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = false;

			}


		}
		if (!stayFamily) {

			for (int i = 0; i < anim.Length; i++) {
				if (i != 0) {
					anim [i].GetComponent<Animation> ().Play ("EndRest");
				}
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = true;
			}
		} 

	}

	public void SitinDen()
	{
		Sit = !Sit;
		if (Sit) {
			for (int i = 0; i < anim.Length; i++) {
				anim [i].GetComponent<Animation> ().Play ("StartRest");
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = false;

			}


		}
		if (!Sit) {

			for (int i = 0; i < anim.Length; i++) {
				anim [i].GetComponent<Animation> ().Play ("EndRest");
			}
			for (int j = 0; j < mateChild.Length; j++) {
				mateChild [j].GetComponent<AIfriendC> ().enabled = true;

			}


		} 
	}
	IEnumerator startsleep()
	{
		yield return new WaitForSeconds (1.5f);
		print (string.Empty);
		for (int i = 0; i < anim.Length; i++) 
		{
			anim [i].GetComponent<Animation> ().Play ("Sleep");
		}
	}

}

public class indexinfo : MonoBehaviour
{
	public int Indexno;
	public int Textureno;
	public gameplay gp;
	public inappurchase  inapp;
	// Use this for initialization
	void Start ()
	{
		gp = FindObjectOfType (typeof(gameplay)) as gameplay;
		inapp = FindObjectOfType (typeof(inappurchase)) as inappurchase;

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void button1()
	{
		gp.animalInfoFunction (Indexno);

	}

	public void button2()
	{
		inapp.textures (Textureno);



	}


}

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
		int i1 = Random.Range (0, 9);
		tips[i1].gameObject.SetActive(true);
		tapbtn.SetActive (false);
		loadingtxt.gameObject.SetActive(true);
		taptxt.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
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
