using UnityEngine;

public class indexinfo : MonoBehaviour
{
	public int Indexno;
	public int Textureno;
	public gameplay gp;
	public inappurchase  inapp;
	// Use this for initialization
	void Start ()
	{
		// Both lookups run once and take the first active instance. They stay null if none exists
		// at that moment.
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
