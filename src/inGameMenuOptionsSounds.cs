/*
 * A click toggles GameLoop.sounds, which SelectCube checks before playing effects. It sets the
 * label from localizedText at 70 or 63 plus language and saves 1 or 0 under Sounds.
 */
using UnityEngine;

public class inGameMenuOptionsSounds : MonoBehaviour {

	public TextMesh osst;

	void OnMouseUp () {
		if (GameLoop.sounds){
			GameLoop.sounds = false;
			osst.text = GameLoop.localizedText[70 + GameLoop.language];
			PlayerPrefs.SetInt("Sounds",0);
		}else{
			GameLoop.sounds = true;
			osst.text = GameLoop.localizedText[63 + GameLoop.language];
			PlayerPrefs.SetInt("Sounds",1);
		}
	}
}
