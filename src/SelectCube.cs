/*
 * Clicks on cubes during gameplay build a selection of three distinct cubes with the same name,
 * then remove them as a matched set. The static GameLoop fields nextSelectedTile, selectedTile1
 * and selectedTile2 carry the selection across clicks on different cube instances, and
 * nextSelectedTile counts the picks so far. Picked cubes get a PulseCube component. A click on a
 * cube with a different name clears the pulsing and restarts the selection from the clicked cube.
 * A finished triple scores each cube by whether Slot reports it in the slot, spawns particle
 * effects and destroys all three.
 */
using UnityEngine;

public class SelectCube : MonoBehaviour {
	
	/// <summary>
	/// These are scene objects found by name in Start and cloned with Instantiate for each removal
	/// effect.
	/// </summary>
	Transform cubeExplosion;
	Transform scoreExplosion;
	Transform p100;
	Transform m10;
	
	/// <summary>
	/// Objects named CubeExplosion, ScoreExplosion, P100 and M10 must exist, because
	/// GameObject.Find returns null otherwise and reading .transform on null throws.
	/// </summary>
	void Start () {
		cubeExplosion = GameObject.Find ("CubeExplosion").transform;
		scoreExplosion = GameObject.Find ("ScoreExplosion").transform;
		p100 = GameObject.Find ("P100").transform;
		m10 = GameObject.Find ("M10").transform;
	}

	void OnMouseUp () {
		if (GameLoop.gameState == "GAMEPLAY") {
			// 0 means nothing is picked, 1 means the first cube is picked, and 2 means two cubes
			// are picked; any other value does nothing.
			switch (GameLoop.nextSelectedTile) {
			case 0:	
				GameLoop.selectedTile1 = gameObject;
				GameLoop.selectedTile1.AddComponent<PulseCube> ();
				if (GameLoop.sounds) {
					GameLoop.cubeSelectSound.GetComponent<AudioSource> ().Play ();
				}
				GameLoop.nextSelectedTile = 1;
				break;
			case 1:
				// Matching uses GameObject.name, so cubes of one kind must share a name to count
				// as a match.
				if (GameLoop.selectedTile1.name == gameObject.name) {
					// Clicking the first pick again is ignored, and the state stays at 1.
					if (GameLoop.selectedTile1.GetInstanceID () != gameObject.GetInstanceID ()) {
						GameLoop.selectedTile2 = gameObject;
						GameLoop.selectedTile2.AddComponent<PulseCube> ();
						if (GameLoop.sounds) {
							GameLoop.cubeSelectSound.Play ();
						}
						GameLoop.nextSelectedTile = 2;
					}
				} else {
					// On a mismatch, the old pick stops pulsing and returns to its resting scale:
					// 0.8 in the slot, 1 elsewhere. This is needed because PulseCube may have left
					// it mid-pulse.
					Destroy (GameLoop.selectedTile1.GetComponent<PulseCube> ());
					if (Slot.isCubeInTheSlot (GameLoop.selectedTile1)) {
						GameLoop.selectedTile1.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
					} else {
						GameLoop.selectedTile1.transform.localScale = new Vector3 (1f, 1f, 1f);
					}
					// The clicked cube becomes the new first pick, so the state stays at 1.
					GameLoop.selectedTile1 = gameObject;
					GameLoop.selectedTile1.AddComponent<PulseCube> ();
					if (GameLoop.sounds) {
						GameLoop.cubeSelectSound.Play ();
					}
					GameLoop.nextSelectedTile = 1;
				}
				break;
			case 2:
				if (GameLoop.selectedTile1.name == gameObject.name) {
					// The third pick must differ from both earlier picks; clicking either of them
					// again changes nothing.
					if (GameLoop.selectedTile1.GetInstanceID () != gameObject.GetInstanceID () && GameLoop.selectedTile2.GetInstanceID () != gameObject.GetInstanceID ()) {
						if (GameLoop.sounds) {
							GameLoop.cubeSelectSound.Play ();
							GameLoop.cubeRemoveSound.Play ();
						}
							Transform explosion1;
							Transform explosion2;
							Transform explosion3;
							// Each cube is scored on its own. A cube not in the slot lowers
							// numOfCubesOnTable by one and adds 100. A cube in the slot subtracts
							// 10, but only when score is at least 10. The order is the clicked
							// cube, then selectedTile1, then selectedTile2. Example: from score 0,
							// a slot cube clicked third costs nothing and the other two bring the
							// score to 200. If selectedTile2 were the slot cube instead, the score
							// would end at 190.
							if (!Slot.isCubeInTheSlot (gameObject)) {
								GameLoop.numOfCubesOnTable--;
								GameLoop.score += 100;
								// Only the clicked cube spawns the score effect, at a fixed spot:
								// x -3 for a gain and -3.3 for a loss.
								Instantiate (scoreExplosion, new Vector3 (-3, 5.7f, 0.5f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							} else if (GameLoop.score >= 10) {
								GameLoop.score -= 10;
								Instantiate (scoreExplosion, new Vector3 (-3.3f, 5.7f, 0.5f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							}
							// An x strictly between -9 and 9 gets the explosion at the cube and
							// P100 at z + 5. Any other x gets both at z + 1. This test is separate
							// from the slot check that drives scoring.
							if (transform.position.x > -9 && transform.position.x < 9) {
								explosion1 = Instantiate (cubeExplosion, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
								Instantiate (p100, new Vector3 (transform.position.x, transform.position.y, transform.position.z + 5f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							} else {
								explosion1 = Instantiate (cubeExplosion, new Vector3 (transform.position.x, transform.position.y, transform.position.z + 1f), Quaternion.identity);
								Instantiate (m10, new Vector3 (transform.position.x, transform.position.y, transform.position.z + 1f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							}
							explosion1.GetComponent<ParticleSystem> ().Play ();
							// Each cube is destroyed only after its effects have been spawned from
							// its position.
							Destroy (gameObject);
							if (!Slot.isCubeInTheSlot (GameLoop.selectedTile1)) {
								GameLoop.numOfCubesOnTable--;
								GameLoop.score += 100;
							} else if (GameLoop.score >= 10) {
								GameLoop.score -= 10;
							}
							if (GameLoop.selectedTile1.transform.position.x > -9 && GameLoop.selectedTile1.transform.position.x < 9) {
								explosion2 = Instantiate (cubeExplosion, GameLoop.selectedTile1.transform.position, Quaternion.identity);
								Instantiate (p100, new Vector3 (GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 5f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							} else {
								explosion2 = Instantiate (cubeExplosion, new Vector3 (GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1f), Quaternion.identity);
								Instantiate (m10, new Vector3 (GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							}
							explosion2.GetComponent<ParticleSystem> ().Play ();
							Destroy (GameLoop.selectedTile1);
							if (!Slot.isCubeInTheSlot (GameLoop.selectedTile2)) {
								GameLoop.numOfCubesOnTable--;
								GameLoop.score += 100;
							} else if (GameLoop.score >= 10) {
								GameLoop.score -= 10;
							}
							if (GameLoop.selectedTile2.transform.position.x > -9 && GameLoop.selectedTile2.transform.position.x < 9) {
								explosion3 = Instantiate (cubeExplosion, new Vector3 (GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z), Quaternion.identity);
								Instantiate (p100, new Vector3 (GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 5f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							} else {
								explosion3 = Instantiate (cubeExplosion, new Vector3 (GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1f), Quaternion.identity);
								Instantiate (m10, new Vector3 (GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1f), Quaternion.identity).GetComponent<ParticleSystem> ().Play ();
							}
							explosion3.GetComponent<ParticleSystem> ().Play ();
							Destroy (GameLoop.selectedTile2);
							// selectedTile1 and selectedTile2 are not reset here; the next case-0
							// click overwrites selectedTile1.
							GameLoop.nextSelectedTile = 0;
					}
				} else {
					// A mismatch with two cubes picked stops both pulsing and restores their
					// resting scales. The clicked cube then starts a new selection at state 1.
					Destroy (GameLoop.selectedTile1.GetComponent<PulseCube> ());
					if (Slot.isCubeInTheSlot (GameLoop.selectedTile1)) {
						GameLoop.selectedTile1.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
					} else {
						GameLoop.selectedTile1.transform.localScale = new Vector3 (1f, 1f, 1f);
					}
					Destroy (GameLoop.selectedTile2.GetComponent<PulseCube> ());
					if (Slot.isCubeInTheSlot (GameLoop.selectedTile2)) {
						GameLoop.selectedTile2.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
					} else {
						GameLoop.selectedTile2.transform.localScale = new Vector3 (1f, 1f, 1f);
					}
					GameLoop.selectedTile1 = gameObject;
					GameLoop.selectedTile1.AddComponent<PulseCube> ();
					if (GameLoop.sounds) {
						GameLoop.cubeSelectSound.Play ();
					}
					GameLoop.nextSelectedTile = 1;
				}
				break;
			default:
				break;
			}
		}
	}
}
