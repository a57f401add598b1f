/*
 * Tests the game scripts with xUnit by playing the engine's part: the constructor wires a
 * ResourcesManager to a GameController with empty upgrade lists and calls Start. Each test then
 * calls the scripts' methods and sends Update itself wherever a rule only takes effect on a frame.
 * held() reads the four resources in a fixed order (fame, coins, health, suspicion), so every
 * expected array follows that order.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with its own GameController
	/// and an unset game-over text.
	/// </summary>
	GameController gameController = new GameController { gamblerUpgrades = new CharacterUpgrade[0], harlotUpgrades = new CharacterUpgrade[0], gameOverText = new Text () };
	ResourcesManager resources;

	public GameTests () {
		resources = new ResourcesManager {
			gameController = gameController,
			fameText = new Text (), coinsText = new Text (), healthText = new Text (), suspicionText = new Text (),
			gamblerWorkCycleOutcome = new Text (), harlotWorkCycleOutcome = new Text ()
		};
		// Start must run before any assertion; the tests expect it to leave fame 0, coins 0,
		// health 100 and suspicion 0.
		resources.SendMessage ("Start");
	}

	int[] held () {
		return new[] { resources.fame, resources.coins, resources.health, resources.suspicion };
	}

	[Fact]
	public void setVisualDescriptionSetsTextTintsEyeAndContinues () {
		var command = new SetVisualDescription { visualDescription = "dealing cards", descriptionText = new Text (), eye = new Image () };
		command.OnEnter ();
		Assert.Equal ("dealing cards", command.descriptionText.text);
		Assert.Equal (new Color (0.8862f, 0.3333f, 0.3333f, 1f), command.eye.color);
		Assert.True (command.continued);
	}

	[Fact]
	public void newGameStartsWithFullHealthAndShowsIt () {
		Assert.Equal (new[] { 0, 0, 100, 0 }, held ());
		Assert.Equal ("FAME: 0", resources.fameText.text);
		Assert.Equal ("HEALTH: <color=#50D3FFFF>100<b>/100</b></color>", resources.healthText.text);
	}

	[Fact]
	public void workCyclesPayBaseRewards () {
		// From {0,0,100,0} the gambler cycle gives 15 fame, 35 coins and 5 suspicion. The harlot
		// cycle then adds 20 fame, 40 coins and 5 suspicion and takes 5 health, reaching
		// {35,75,95,10}.
		resources.applyCycleRevenue ();
		Assert.Equal (new[] { 15, 35, 100, 5 }, held ());
		resources.applyHarlotCycleRevenue ();
		Assert.Equal (new[] { 35, 75, 95, 10 }, held ());
		Assert.Equal ("COINS: 75", resources.coinsText.text);
	}

	[Fact]
	public void eventOutcomeAddsItsValues () {
		resources.applyEventOutcome (3, 7, -20, 9);
		Assert.Equal (new[] { 3, 7, 80, 9 }, held ());
	}

	[Fact]
	public void singleChangesApplyAsWrittenAndRefreshHud () {
		resources.gainFame (10);
		resources.spendFame (4);
		resources.gainCoins (20);
		resources.spendCoins (5);
		// gainHealth adds its argument as given, so -30 lowers health: 100 - 30 - 10 = 60.
		resources.gainHealth (-30);
		resources.loseHealth (10);
		resources.increaseSuspicion (40);
		resources.decreaseSuspicion (15);
		Assert.Equal (new[] { 6, 15, 60, 25 }, held ());
		Assert.Equal ("SUSPICION: <color=red>25<b>/100</b></color>", resources.suspicionText.text);
	}

	[Fact]
	public void updateClampsSuspicionAndHealthOnTheNextFrame () {
		resources.applyEventOutcome (0, 0, 30, -10);
		Assert.Equal (new[] { 0, 0, 130, -10 }, held ());
		// Values may sit out of range until a frame runs; Update then clamps health 130 to 100 and
		// suspicion -10 to 0 without ending the game.
		resources.SendMessage ("Update");
		Assert.Equal (new[] { 0, 0, 100, 0 }, held ());
		Assert.Equal ("HEALTH: <color=#50D3FFFF>100<b>/100</b></color>", resources.healthText.text);
		Assert.Null (gameController.gameOverText.text);
	}

	[Fact]
	public void upgradesAboveLevelZeroRaiseTheNextRewards () {
		// Only upgrades above level zero count, so the level-0 entry's 100s are dropped. The
		// level-2 entry lifts the gambler's base 15, 35, 0, 5 to 25, 36, 2, 8, and the harlot's +5
		// health and -5 suspicion cancel her base -5 and +5.
		gameController.gamblerUpgrades = new[] {
			new CharacterUpgrade { level = 2, thisLevFame = 10, thisLevCoins = 1, thisLevHealth = 2, thisLevSusp = 3 },
			new CharacterUpgrade { level = 0, thisLevFame = 100, thisLevCoins = 100 }
		};
		gameController.harlotUpgrades = new[] { new CharacterUpgrade { level = 1, thisLevHealth = 5, thisLevSusp = -5 } };
		resources.refreshWorkCyclesOutcomeTexts ();
		Assert.Equal ("Work Outcome: <color=\"#FF930BFF\">25 F</color> <color=\"#FFFCA5FF\">36 C</color> <color=\"#50D3FFFF\">2 H</color> <color=\"red\">8 S</color>", resources.gamblerWorkCycleOutcome.text);
		Assert.Equal ("Work Outcome: <color=\"#FF930BFF\">20 F</color> <color=\"#FFFCA5FF\">40 C</color> <color=\"#50D3FFFF\">0 H</color> <color=\"red\">0 S</color>", resources.harlotWorkCycleOutcome.text);
		resources.applyCycleRevenue ();
		resources.applyHarlotCycleRevenue ();
		// Both cycles from the start give 25+20 fame, 36+40 coins, 100+2+0 health and 8+0
		// suspicion.
		Assert.Equal (new[] { 45, 76, 102, 8 }, held ());
	}

	[Theory]
	[InlineData (0, -100, 0, "GAME OVER: your health reached 0")]
	[InlineData (0, 0, 100, "GAME OVER: suspicion reached 100")]
	[InlineData (-1, 0, 0, "GAME OVER: you ran out of coins")]
	public void eachLoseConditionEndsTheGameOnTheNextFrame (int coins, int health, int suspicion, string message) {
		resources.applyEventOutcome (0, coins, health, suspicion);
		// Lose conditions are checked only in Update, so the message is still unset right after
		// the change.
		Assert.Null (gameController.gameOverText.text);
		resources.SendMessage ("Update");
		Assert.Equal (message, gameController.gameOverText.text);
	}

	[Fact]
	public void debugDisableLoseIgnoresLosingConditions () {
		var log = new StringWriter ();
		var stdout = Console.Out;
		// Debug.Log writes to the console here, so redirecting Console.Out captures the notice;
		// the original writer is put back before asserting.
		Console.SetOut (log);
		resources.debugDisableLose = true;
		resources.spendCoins (1);
		resources.SendMessage ("Update");
		Console.SetOut (stdout);
		Assert.Null (gameController.gameOverText.text);
		Assert.Contains ("ignoring losing conditions", log.ToString ());
	}

	[Fact]
	public void traitsAreAddedOnceByNameLookedUpAndDeleted () {
		var traits = new TraitsManager ();
		traits.SendMessage ("Start");
		traits.addTrait ("Lucky", "first");
		// A second add under an existing name keeps the first description, and an empty name is
		// not stored.
		traits.addTrait ("Lucky", "second");
		traits.addTrait ("", "nameless");
		Assert.True (traits.hasTrait ("Lucky"));
		Assert.Equal ("first", traits.traits["Lucky"].description);
		Assert.False (traits.hasTrait (""));
		Assert.False (traits.hasTrait (null));
		traits.deleteTrait ("Lucky");
		Assert.False (traits.hasTrait ("Lucky"));
	}
}
