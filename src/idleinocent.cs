/*
 * Switches sound by the player's distance from this object, after fresh tag lookups every frame.
 * Beyond 20 units the camera plays the nature clip and this object's source stops. Within 18 units
 * the camera plays AttackSound and this object plays attackSound1. The static run tells which side
 * the player is on.
 */
using UnityEngine;
using System.Collections;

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
				// y and z make each camera clip start only once per crossing; entering the other
				// zone rearms it.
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
				// j lets attackSound1 start only once when an attack-tagged enemy has no clip;
				// soundplay stops it after 2 seconds and clears j 7 seconds later, and moving
				// beyond 20 units clears j at once.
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
