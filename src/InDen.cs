/*
 * Runs the den's rest scene. Update shows pati while the static enterINDen.denEntrance is true and
 * hides it otherwise. Three button handlers, sleep, stayinDen and SitinDen, each flip a flag of
 * their own. When a flag turns on, its handler plays StartRest on the anim entries and disables
 * each mate's AIfriendC; when it turns off, the handler plays EndRest and enables them again.
 * sleep also hides cfpp1, disables the player's PlayerAnimationC and switches to the Sleep clip
 * after a delay.
 */
using UnityEngine;
using System.Collections;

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
	/// <summary>
	/// Odd calls go to sleep and even calls wake; waking shows cfpp1 again and re-enables the
	/// player's animation script.
	/// </summary>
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

			// startsleep waits 1.5 seconds, so StartRest plays first and then every entry switches
			// to Sleep.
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
				// Entry 0 is skipped in both directions, so the first animation keeps its clip
				// while the rest of the family rests.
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
		// The three flags are separate, so after sleep has turned on, the first SitinDen call
		// still plays StartRest rather than EndRest.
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
