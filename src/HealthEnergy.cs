/*
 * Mirrors the player's StatusC on screen: Start takes the player from the inspector or else an
 * object tagged Player, and each Update copies health and mana with their maxima into two fill
 * bars and two text labels.
 */
using UnityEngine;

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
