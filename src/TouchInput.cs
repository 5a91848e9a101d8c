/*
 * Sends OnMouseDown to the first collider hit within 100 units by each new touch, so click
 * handlers also respond to touches.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour {

	void Update () {
	
	RaycastHit hit;
	foreach (Touch touch in Input.touches) {
		if (touch.phase == TouchPhase.Began) {
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			if (Physics.Raycast(ray, out hit, 100.0f)) {
				hit.transform.gameObject.SendMessage("OnMouseDown");
			}
		}
	}
	
	}
}
