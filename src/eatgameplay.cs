/*
 * Drives the player's eat, pick, drink and reward reactions by polling shared static flags and
 * tagged objects every frame. Update looks up the ragdol and player, then shows the eat or pick
 * button from distance and level. While eat.press is set it plays Eating. Once end is set, it
 * grants a one-time reward and starts ragdolDestroy, which clears the flags after a second.
 * Drinking raises mana, and picking removes the ragdol once.
 */
using System.Collections;
using UnityEngine;

public class eatgameplay : MonoBehaviour
{
    private GameObject ragdol, player;

    public Animation anim;
    private float dist;
    public GameObject eatbtn;
    public GameObject pickbtn;
    public static bool deadEnemy;
    public static bool end=false;
    public eat eatscript;
    public static bool popshow;
    private bl_IconItem item;
    private int level;
    public AudioClip attackSound;
    private int i=0, j=0;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1;// ye lazmi hai game shuru hone ka
        deadEnemy = false;
        anim = GetComponent<Animation>();
        eatscript = FindObjectOfType(typeof(eat)) as eat;
        
        
   }
	
	// Update is called once per frame
	void Update () {
        // These are looked up every frame, so objects spawned or destroyed at runtime are picked
        // up; level is 0 when the key is unset.
        level = PlayerPrefs.GetInt("Level1");
        ragdol = GameObject.FindGameObjectWithTag("ragdol");
        player = GameObject.FindGameObjectWithTag("Player");
        item = FindObjectOfType(typeof(bl_IconItem)) as bl_IconItem;
        if (player != null)
        {


            if (show_eatbtn.showeatbtn)
            {
                eatbtn.SetActive(true);
            }
            else if (!show_eatbtn.showeatbtn && ragdol == null)
            {
                eatbtn.SetActive(false);
            }


            if (ragdol != null)
            {

                dist = Vector3.Distance(player.transform.position, ragdol.transform.position);

                // Within 5 units, level 1 of scene M2 offers picking instead of eating; a ragdol
                // 4.2 units away shows the pick button there and the eat button elsewhere.
                if (dist <= 5 && level==1 && PlayerPrefs.GetString("SceneSelection")=="M2")
                {
                    pickbtn.SetActive(true);
                    
                }

                else if (dist <= 5)
                {
                    eatbtn.SetActive(true);
                }
                else
                {
                    eatbtn.SetActive(false);
                    pickbtn.SetActive(false);
                }
            }
            else
            {
                pickbtn.SetActive(false);
            }
        }
        else
        {
            eatbtn.SetActive(false);
            pickbtn.SetActive(false);
        }

        Screen.lockCursor = false;


        if (eat.press)
        {
            if (show_eatbtn.showeatbtn)
            {
                anim.Play("Eating");
            }
            if (ragdol != null && !end)// kuch kha rahi hai animation
            {
                anim.Play("Eating");
            }
            else if (end )// khane ke baado wapis normal
            {
                eatbtn.SetActive(false);
                // j keeps popshow, gravity and healing to once per meal until ragdolDestroy resets
                // it.
                if (j == 0)
                {
                    popshow = true;
                    j = 1;
                if(ragdol!=null)
                {
                    ragdol.GetComponent<Rigidbody>().useGravity = true;
                    StartCoroutine(ragdolDestroy());
                    // The check comes before adding, so health 190 becomes 230, while 200 or more
                    // gains nothing.
                    if (player.GetComponent<StatusC>().health < 200)
                    {
                        player.GetComponent<StatusC>().health += 40;
                    }

                }
                }
                
            }
                        


        }
        else
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }

        
       if(water.drinkWater)
        {
            anim.Play("Eating");
            // This adds 0.06 per frame while drinking, so mana can pass 100 slightly: 99.98
            // becomes 100.04.
            if (player.GetComponent<StatusC>().mana <= 100)
            {
                player.GetComponent<StatusC>().mana += 0.06f;
            }

        }
       // i is set only here, so a picked ragdol is destroyed once per lifetime of this component.
       if(Pick.PickAnimal && i==0)
        {
            anim.Play("Eating");
            StartCoroutine(pickedRagdolDestroy());
            i = 1;
        }

        
    }


    IEnumerator ragdolDestroy()
    {
        yield return new WaitForSeconds(1.0f);
        Destroy( ragdol);
          
        // Clearing end and eat.press stops the eating branch; resetting j readies the next reward.
        end = false;
        eat.press = false;
        j = 0;
    }
    IEnumerator pickedRagdolDestroy()
    {
        yield return new WaitForSeconds(1.0f);
        
        Destroy(ragdol);
        deadEnemy = true;

    }
}
