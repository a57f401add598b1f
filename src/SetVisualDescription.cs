/*
 * Fungus flowchart command that shows its stored text in a UI Text field and tints an eye image.
 */
using UnityEngine;
using UnityEngine.UI;
using Fungus;

[CommandInfo("Scripting",
             "Set Visual Description",
             "Ixvelin")]

public class SetVisualDescription : Command {
	public string visualDescription;
	public Text descriptionText;
	public Image eye;

	/// <summary>
	/// Runs when the flowchart reaches this command; Continue passes control on without waiting.
	/// </summary>
	public override void OnEnter() {
		eye.color = new Color (0.8862f, 0.3333f, 0.3333f, 1f);

		descriptionText.text = visualDescription;
		Continue ();
	}
	
	public override string GetSummary ()
	{
		
		return "Set the visual description of what the character is doing";
	}
	
	public override Color GetButtonColor ()
	{
		return Color.yellow;
	}

	
}
