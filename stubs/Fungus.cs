// Stand-in for the few parts of the Fungus storytelling library that the game's scripts use.
// It is not Fungus: there are no blocks to run; whoever enters a command reads `continued` afterwards.
using System;
using UnityEngine;

namespace Fungus {
	/// <summary>
	/// Names a command for the Fungus editor's menu.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class)]
	public class CommandInfoAttribute : Attribute {
		public string category;
		public string commandName;
		public string helpText;

		public CommandInfoAttribute (string category, string commandName, string helpText) {
			this.category = category;
			this.commandName = commandName;
			this.helpText = helpText;
		}
	}

	public class Flowchart : MonoBehaviour {
	}

	public class Command : MonoBehaviour {
		/// <summary>
		/// True once the command has handed control back, so its block may go on.
		/// </summary>
		public bool continued;

		public virtual void OnEnter () {
		}

		public virtual string GetSummary () {
			return "";
		}

		public virtual Color GetButtonColor () {
			return new Color (1f, 1f, 1f, 1f);
		}

		public void Continue () {
			continued = true;
		}
	}
}
