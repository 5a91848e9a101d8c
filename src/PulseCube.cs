/*
 * During gameplay, the object's scale pulses uniformly between about 0.92 and 1, changing by one
 * unit per second.
 */
using UnityEngine;

public class PulseCube : MonoBehaviour {
	
	/// <summary>
	/// Starts at -1, so the pulse begins by shrinking.
	/// </summary>
	int pulse = -1;

	// Update is called once per frame
	void Update () {
		if (GameLoop.gameState == "GAMEPLAY") {
			if (transform.localScale.x <= 0.92){
				pulse = 1;
			}
			if (transform.localScale.x >= 1){
				pulse = -1;
			}
			// All three axes take the new x value, so a non-uniform scale becomes uniform.
			transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime*pulse,transform.localScale.x + Time.deltaTime*pulse,transform.localScale.x + Time.deltaTime*pulse);
		}
	}
}
