/*
 * Each frame, mainObject eases toward the fixed rotation Euler(-10, 135, 10) by a Slerp fraction
 * of deltaTime times smooth.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {
	public GameObject mainObject;
	public float smooth = 2;
	
	void Update() {
		Quaternion target = Quaternion.Euler(-10, 135, 10);
		mainObject.transform.rotation = Quaternion.Slerp(mainObject.transform.rotation, target, Time.deltaTime * smooth);
	}
}
