using UnityEngine;

/// <summary>
/// One upgrade of a character: its level, and what it adds to each work cycle at that level.
/// </summary>
public class CharacterUpgrade : MonoBehaviour {
	public int level;

	public int thisLevFame;
	public int thisLevCoins;
	public int thisLevHealth;
	public int thisLevSusp;

	public int getLevel() {
		return level;
	}
}
