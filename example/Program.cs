// Does the engine's part of a scene: creates the components, wires their fields as the Inspector
// would, calls Start, then makes the calls that the scene's buttons and Fungus blocks make, with
// one Update (a frame) after each, and prints the HUD.
using System;
using UnityEngine.UI;

var gameController = new GameController {
	gamblerUpgrades = new[] { new CharacterUpgrade { level = 1, thisLevFame = 10, thisLevCoins = 5, thisLevSusp = 2 } },
	harlotUpgrades = new[] { new CharacterUpgrade { level = 1, thisLevFame = 5, thisLevCoins = 10, thisLevHealth = 2 } },
	gameOverText = new Text ()
};
var resources = new ResourcesManager {
	gameController = gameController,
	fameText = new Text (), coinsText = new Text (), healthText = new Text (), suspicionText = new Text (),
	gamblerWorkCycleOutcome = new Text (), harlotWorkCycleOutcome = new Text ()
};
var traits = new TraitsManager ();
var setVisualDescription = new SetVisualDescription {
	visualDescription = "The gambler deals from a marked deck.", descriptionText = new Text (), eye = new Image ()
};

resources.SendMessage ("Start");
traits.SendMessage ("Start");

void frame (string step) {
	resources.SendMessage ("Update");
	Console.WriteLine (step + ": " + resources.fameText.text + " | " + resources.coinsText.text + " | "
		+ resources.healthText.text + " | " + resources.suspicionText.text + " " + gameController.gameOverText.text);
}

frame ("new game");
resources.refreshWorkCyclesOutcomeTexts ();
Console.WriteLine ("gambler " + resources.gamblerWorkCycleOutcome.text + "\nharlot " + resources.harlotWorkCycleOutcome.text);
frame ("work outcomes refreshed");
resources.applyCycleRevenue ();
frame ("gambler cycle");
resources.applyHarlotCycleRevenue ();
frame ("harlot cycle");
resources.applyEventOutcome (-5, 10, 20, -30);
frame ("event: a night of rest (health and suspicion set back in range)");
traits.addTrait ("Card Sharp", "Reads the table at a glance.");
Console.WriteLine ("has trait Card Sharp: " + traits.hasTrait ("Card Sharp"));
frame ("trait added");
setVisualDescription.OnEnter ();
Console.WriteLine ("visual description: " + setVisualDescription.descriptionText.text + " (block goes on: " + setVisualDescription.continued + ")");
frame ("visual description set");
resources.spendCoins (resources.coins + 1);
frame ("coins overspent");
