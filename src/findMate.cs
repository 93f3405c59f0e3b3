/*
 * Plays a resting animation at start. When gameplay.find is raised, it plays EndRest and consumes
 * the flag. On level 3 it also shows love and jashn and plays attackSound, then loveEnd hides them
 * and stops the sound after five seconds.
 */
using UnityEngine;
using System.Collections;

public class findMate : MonoBehaviour {
    public Animation anim;
    public GameObject love, jashn;
    public AudioClip attackSound;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animation>();
        anim.Play("Rest");
    }
	
	// Update is called once per frame
	void Update () {
	    if(gameplay.find)
        {
            anim.Play("EndRest");
            // Clearing the flag at once makes this branch run once per raise.
            gameplay.find = false;
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                love.SetActive(true);
                jashn.SetActive(true);
                GetComponent<AudioSource>().clip = attackSound;
                GetComponent<AudioSource>().Play();
                StartCoroutine(loveEnd());
            }
        }
        
	}

    IEnumerator loveEnd(){

        yield return new WaitForSeconds(5.0f);
        love.SetActive(false);
        GetComponent<AudioSource>().Stop();
        jashn.SetActive(false);
    }

    
    
}
