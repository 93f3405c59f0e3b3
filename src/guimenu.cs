/*
 * Drives the main menu. Start brings up the ads SDK and an analytics session, resets timeScale to
 * 1 and hides the quit and rate panels, and Update cycles the first tiger's skin through
 * tigerTexture. Quitting goes through two panels: ExitGame hides the menu, disables its buttons
 * and shows rateUs; noRate or rateNow replace rateUs with quitMenu, where YesPress ends the
 * session and quits and NoPress brings back the menu and its buttons.
 */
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

		// During each second whose floor is a multiple of 5 (0–1 s, 5–6 s, ...) Update returns
		// here, so myTimer gains only 4 of every 5 seconds and the skin cycling pauses meanwhile.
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

		// A skin is applied once on entering each even second of myTimer, and j blocks repeats
		// until an odd second clears it: from 200, skins 0, 1 and 2 appear at 200, 202 and 204,
		// and i wraps to 0 after the last texture.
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
		// Any volume above 0 mutes, and only exactly 0 goes back to full volume 1; the button
		// sprite loaded from Resources follows.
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
