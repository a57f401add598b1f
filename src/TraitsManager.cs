/*
 * Stores traits in a dictionary keyed by name, refusing duplicates and empty or null names.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/* describing the basic structure of a trait */

public class Trait {
	public string name;
	public string description;
	public Text nameText;
	public Text descriptionText;

	public Trait(string tname, string tdesc) {
		name = tname;
		description = tdesc;
	}
	
}

public class TraitsManager : MonoBehaviour {
	public Dictionary<string, Trait> traits;

	// Use this for initialization
	void Start () {
		// The dictionary exists only after Start, so the methods below must not run earlier.
		traits = new Dictionary<string, Trait> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/* FUNCTIONS */
	public bool hasTrait(string tname) {
		return tname != null && traits.ContainsKey (tname);
	}

	public void addTrait(string tname, string tdesc) {
		// Adding an existing name is ignored and keeps the first description; hasTrait's null
		// check keeps null keys out.
		if (!hasTrait (tname) && tname != string.Empty) {
			traits.Add(tname,new Trait(tname,tdesc));
			Debug.Log ("added trait " + tname + ", " + tdesc);
		}
	}

	public void deleteTrait(string tname) {
		if (hasTrait (tname) && tname != string.Empty) {
			traits.Remove(tname);
		}
	}
}
