/*
 * Holds the player's fame, coins, health and suspicion, keeps their UI labels in step, and hands
 * losses to GameController. Every mutator changes one value and then rewrites all four labels
 * through UpdateResources. Gambler and harlot income sit in four-slot arrays: calculateNext
 * methods rebuild them from base values plus active upgrades, and the apply methods add them to
 * the totals. Update checks loss limits each frame and then clamps suspicion to at least 0 and
 * health to at most 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResourcesManager : MonoBehaviour {
	public int fame;
	public int coins;
	public int health;
	public int suspicion;

	public Fungus.Flowchart flowchart;
	
	public Text fameText;
	public Text coinsText;
	public Text healthText;
	public Text suspicionText;

	public GameController gameController;

	public int gamblerBaseRewardInFame;
	public int harlotBaseRewardInFame;
	public int gamblerBaseRewardInCoins;
	public int harlotBaseRewardInCoins;
	public int gamblerBaseRewardInHealth;
	public int harlotBaseRewardInHealth;
	public int gamblerBaseRewardInSuspicion;
	public int harlotBaseRewardInSuspicion;
	/// <summary>
	/// Slots are indexed 0 fame, 1 coins, 2 health, 3 suspicion, and every reader here uses that
	/// order.
	/// </summary>
	public int[] nextGamblerReward;
	public int[] nextHarlotReward;

	/// <summary>
	/// When true, Update skips the loss checks and logs every frame instead; Start sets it to
	/// false, overwriting any inspector value.
	/// </summary>
	public bool debugDisableLose;

	  public Text gamblerWorkCycleOutcome;
	  public Text harlotWorkCycleOutcome;

	// Use this for initialization
	void Start () {
		debugDisableLose = false;
		
		fame = 0;
		coins = 0;
		health = 100;
		suspicion = 0;
		
		gamblerBaseRewardInFame = 15;
		gamblerBaseRewardInCoins = 35;
		gamblerBaseRewardInHealth = 0;
		gamblerBaseRewardInSuspicion = 5;
		
		harlotBaseRewardInFame = 20;
		harlotBaseRewardInCoins = 40;
		harlotBaseRewardInHealth = -5;
		harlotBaseRewardInSuspicion = 5;

		// The base fields must be set first, because the literals copy their current ints.
		nextGamblerReward = new int[4] {gamblerBaseRewardInFame,gamblerBaseRewardInCoins,gamblerBaseRewardInHealth,gamblerBaseRewardInSuspicion};
		nextHarlotReward = new int[4] {harlotBaseRewardInFame,harlotBaseRewardInCoins,harlotBaseRewardInHealth,harlotBaseRewardInSuspicion};

		UpdateResources();

	}
	
	// Update is called once per frame
	void Update () {
		// Each condition that holds calls GameController again on every frame while it stays true.
		if (!debugDisableLose) {
			if (health <= 0) {
				gameController.looseForHealth ();
			}
			if (suspicion >= 100) {
				gameController.looseForSuspicion ();
			}
			if (coins < 0) {
				gameController.looseForCoins ();
			}
		}

		if (debugDisableLose) {
			Debug.Log ("ignoring losing conditions");
		}

		// Mutators apply no bounds, so the correction lands here: suspicion 3 after
		// decreaseSuspicion(10) shows -7 until this frame's Update sets 0 and redraws the labels.
		if (suspicion < 0) {
			suspicion = 0;
			UpdateResources ();
		}

		if (health > 100) {
			health = 100;
			UpdateResources();
		}

	}

	/// <summary>
	/// Recomputes both arrays first, so the shown outcome includes current upgrade levels.
	/// </summary>
	public void refreshWorkCyclesOutcomeTexts() {
		calculateNextCycleGamblerRevenue ();
		calculateNextCycleHarlotRevenue ();

		Debug.Log ("refreshing work cycles outcome text");
		Debug.Log ("next gambler work reward in fame: " + nextGamblerReward[0]);
		gamblerWorkCycleOutcome.text = "Work Outcome: <color=\"#FF930BFF\">" + nextGamblerReward[0] + " F</color> <color=\"#FFFCA5FF\">" + nextGamblerReward[1] + 
			" C</color> <color=\"#50D3FFFF\">" + nextGamblerReward[2] + " H</color> <color=\"red\">" + nextGamblerReward[3] + " S</color>";
		harlotWorkCycleOutcome.text = "Work Outcome: <color=\"#FF930BFF\">" + nextHarlotReward[0] + " F</color> <color=\"#FFFCA5FF\">" + nextHarlotReward[1] + 
			" C</color> <color=\"#50D3FFFF\">" + nextHarlotReward[2] + " H</color> <color=\"red\">" + nextHarlotReward[3] + " S</color>";
	}

	public void UpdateResources() {
		fameText.text = "FAME: " + fame;
		coinsText.text = "COINS: " + coins;
		healthText.text = "HEALTH: <color=#50D3FFFF>" + health + "<b>/100</b></color>";
		suspicionText.text = "SUSPICION: <color=red>" +  suspicion + "<b>/100</b></color>";
	}

	/// <summary>
	/// Applies the gambler array as last computed; upgrade changes count only after
	/// calculateNextCycleGamblerRevenue runs again.
	/// </summary>
	public void applyCycleRevenue() {
		gainFame (nextGamblerReward [0]);
		gainCoins (nextGamblerReward [1]);
		gainHealth (nextGamblerReward [2]);
		increaseSuspicion (nextGamblerReward [3]);
		UpdateResources ();
	}

	public void applyHarlotCycleRevenue() {
		gainFame (nextHarlotReward[0]);
		gainCoins (nextHarlotReward[1]);
		gainHealth (nextHarlotReward[2]);
		increaseSuspicion (nextHarlotReward[3]);
		UpdateResources ();
	}

	/// <summary>
	/// Negative arguments subtract: with 30 coins, (0, -50, 0, 10) leaves -20 coins, which Update
	/// then treats as a loss.
	/// </summary>
	public void applyEventOutcome(int eFame, int eCoins, int eHealth, int eSuspicion) {
		gainFame (eFame);
		gainCoins (eCoins);
		gainHealth (eHealth);
		increaseSuspicion (eSuspicion);
		UpdateResources ();
	}

	/// <summary>
	/// Each slot is reset to its base before summing, so repeated calls don't accumulate; base fame
	/// 15 plus one level-1 upgrade with thisLevFame 10 gives 25.
	/// </summary>
	public void calculateNextCycleGamblerRevenue() {
		nextGamblerReward [0] = gamblerBaseRewardInFame;
		nextGamblerReward [1] = gamblerBaseRewardInCoins;
		nextGamblerReward [2] = gamblerBaseRewardInHealth;
		nextGamblerReward [3] = gamblerBaseRewardInSuspicion;
		foreach (CharacterUpgrade upgrade in gameController.gamblerUpgrades) {
			if (upgrade.getLevel () != 0) {
				nextGamblerReward [0] += upgrade.thisLevFame;
				nextGamblerReward [1] += upgrade.thisLevCoins;
				nextGamblerReward [2] += upgrade.thisLevHealth;
				nextGamblerReward [3] += upgrade.thisLevSusp;
			}
		}
	}

	public void calculateNextCycleHarlotRevenue() {
		nextHarlotReward [0] = harlotBaseRewardInFame;
		nextHarlotReward [1] = harlotBaseRewardInCoins;
		nextHarlotReward [2] = harlotBaseRewardInHealth;
		nextHarlotReward [3] = harlotBaseRewardInSuspicion;
		foreach (CharacterUpgrade upgrade in gameController.harlotUpgrades) {
			if (upgrade.getLevel () != 0) {
				nextHarlotReward [0] += upgrade.thisLevFame;
				nextHarlotReward [1] += upgrade.thisLevCoins;
				nextHarlotReward [2] += upgrade.thisLevHealth;
				nextHarlotReward [3] += upgrade.thisLevSusp;
			}
		}
	}

	public void decreaseSuspicion(int amount) {
		suspicion -= amount;
		UpdateResources ();
	}

	public void gainCoins(int amount) {
		coins += amount;
		UpdateResources();
	}

	public void gainFame(int amount) {
		fame += amount;
		UpdateResources();
	}

	public void gainHealth(int amount) {
		health += amount;
		UpdateResources();
	}

	public void increaseSuspicion(int amount) {
		suspicion += amount;
		UpdateResources();
	}

	public void loseHealth(int amount) {
		health -= amount;
		UpdateResources();
	}

	public void spendCoins(int amount) {
		coins -= amount;
		UpdateResources();
	}

	public void spendFame(int amount) {
		fame -= amount;
		UpdateResources();
	}
}
