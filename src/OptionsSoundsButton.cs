/*
 * Toggles the shared sound flag on click, updates the label from the localized text table and
 * saves the choice to PlayerPrefs as 0 or 1.
 */
using UnityEngine;

public class OptionsSoundsButton : MonoBehaviour
{
	private void OnMouseUp()
	{
		if (MenuLoop.sounds)
		{
			MenuLoop.sounds = false;
			// The label entry is found by adding the current language index to a fixed base index.
			this.osGUI.text = MenuLoop.localizedText[63 + MenuLoop.language];
			PlayerPrefs.SetInt("Sounds", 0);
		}
		else
		{
			MenuLoop.sounds = true;
			this.osGUI.text = MenuLoop.localizedText[56 + MenuLoop.language];
			PlayerPrefs.SetInt("Sounds", 1);
		}
	}

	public TextMesh osGUI;
}
