/*
 * Turns the object named MainObject in quarter steps when the mouse is released over a collider on
 * layer 9 or layer 10, easing toward the chosen angle every frame.
 */
using UnityEngine;

public class ClickArrow : MonoBehaviour {

	int curRot;
	Quaternion cubeTarget = Quaternion.Euler ( 70f, 180, 45);
	GameObject mainObject;
	float smooth = 3.0f;	// Adjust this for faster / slower movement.

	void Awake() {
	mainObject = GameObject.Find( "MainObject");
	}
	void Update () {

		if (Input.GetMouseButtonUp(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Layer 9 steps curRot forward (0→1→2→3→0) and layer 10 steps it back, so a ray that
			// hits both layers leaves it unchanged.
			if (Physics.Raycast(ray, out hit, 100.0f, 1 << 9)) {
				switch   ( curRot ) {
				case 0 : curRot = 1; break;
				case 1 : curRot = 2; break;
				case 2 : curRot = 3; break;
				case 3 : curRot = 0; break;
				}
			}
			if (Physics.Raycast(ray, out hit, 100.0f, 1 << 10)) {
				switch   ( curRot ) {
				case 0 : curRot = 3; break;
				case 3 : curRot = 2; break;
				case 2 : curRot = 1; break;
				case 1 : curRot = 0; break;
				}
			}
		}



		// Each step adds 90 degrees of Z rotation from 45, so curRot 2 gives 225.
		switch  ( curRot) {
		case 0 : cubeTarget = Quaternion.Euler ( 70f, 180, 45); break;
		case 1 : cubeTarget = Quaternion.Euler ( 70f, 180, 135); break ;
		case 2 : cubeTarget = Quaternion.Euler ( 70f, 180, 225); break;
		case 3 : cubeTarget = Quaternion.Euler ( 70f, 180, 315); break;
		}

		// Each frame covers a deltaTime*smooth share of the remaining turn, so the motion slows
		// near the target.
		mainObject.transform.rotation = Quaternion.Lerp(mainObject.transform.rotation, cubeTarget, Time.deltaTime * smooth);


	}
}
