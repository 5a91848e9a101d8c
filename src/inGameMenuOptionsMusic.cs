/*
 * A click toggles the music. It updates the label from GameLoop.localizedText, starts or stops the
 * Soundtrack audio source, and saves 1 or 0 under Music in PlayerPrefs.
 */
using UnityEngine;

public class inGameMenuOptionsMusic : MonoBehaviour {

	public TextMesh ombt;
	AudioSource msc;

	void Start () {
		msc = GameObject.Find("Soundtrack").GetComponent<AudioSource>();
	}

	void OnMouseUp () {
		if (GameLoop.music){
			GameLoop.music = false;
			// The label text sits at a base index, 56 here or 49 below, plus GameLoop.language.
			ombt.text = GameLoop.localizedText[56 + GameLoop.language];
			msc.Stop();
			PlayerPrefs.SetInt("Music",0);
		}else{
			GameLoop.music = true;
			ombt.text = GameLoop.localizedText[49 + GameLoop.language];
			msc.Play();
			PlayerPrefs.SetInt("Music",1);
		}
	}
}
