using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds both characters' upgrades, and ends the game when ResourcesManager finds a lose condition.
/// </summary>
public class GameController : MonoBehaviour {
	public CharacterUpgrade[] gamblerUpgrades;
	public CharacterUpgrade[] harlotUpgrades;

	public Text gameOverText;

	// ResourcesManager calls these on every frame while the condition holds; setting the same
	// message again does no harm.
	public void looseForHealth() {
		gameOverText.text = "GAME OVER: your health reached 0";
		Debug.Log (gameOverText.text);
	}

	public void looseForSuspicion() {
		gameOverText.text = "GAME OVER: suspicion reached 100";
		Debug.Log (gameOverText.text);
	}

	public void looseForCoins() {
		gameOverText.text = "GAME OVER: you ran out of coins";
		Debug.Log (gameOverText.text);
	}
}
