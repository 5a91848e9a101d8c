/*
 * Each frame, this object turns toward one of twelve fixed orientations, picked by the static
 * vertRot and horRot that the arrow buttons change. The turn eases from MainObject's current
 * rotation toward that target.
 */
using UnityEngine;

public class MainObjectArrow : MonoBehaviour {
	
	GameObject mainObject;
	public Quaternion cubeTarget; 
	public static int vertRot;
	/// <summary>
	/// horRot starts at 3, which with vertRot 0 targets Euler(10, 45, 10); the shown code handles
	/// values 0 to 3.
	/// </summary>
	public static int horRot = 3;
	/// <summary>
	/// Multiplied by Time.deltaTime to give the per-frame Lerp fraction.
	/// </summary>
	int smooth = 3;

	void Awake () {
		mainObject = GameObject.Find("MainObject");
	}

	void Update () {
		// vertRot picks the roll pair: 10/350 for 0, 80/100 for 1, 260/280 for 2. horRot picks the
		// yaw, which rises 90 degrees per step: 135, 225, 315, 45. For an unhandled value
		// cubeTarget keeps last frame's target.
		switch (vertRot){
		case 0:
			switch(horRot){
			case 0:
				cubeTarget = Quaternion.Euler(350, 135, 10);
				break;
			case 1:
				cubeTarget = Quaternion.Euler(350, 225, 350);
				break;
			case 2:
				cubeTarget = Quaternion.Euler(10, 315, 350);
				break;
			case 3:
				cubeTarget = Quaternion.Euler(10, 45, 10);
				break;
			}
			break;
		case 1:
			switch(horRot){
			case 0:
				cubeTarget = Quaternion.Euler(350, 135, 100);
				break;
			case 1:
				cubeTarget = Quaternion.Euler(350, 225, 80);
				break;
			case 2:
				cubeTarget = Quaternion.Euler(10, 315, 80);
				break;
			case 3:
				cubeTarget = Quaternion.Euler(10, 45, 100);
				break;
			}
			break;
		case 2:
			switch(horRot){
			case 0:
				cubeTarget = Quaternion.Euler(350, 135, 280);
				break;
			case 1:
				cubeTarget = Quaternion.Euler(350, 225, 260);
				break;
			case 2:
				cubeTarget = Quaternion.Euler(10, 315, 260);
				break;
			case 3:
				cubeTarget = Quaternion.Euler(10, 45, 280);
				break;
			}
			break;
		}
		// The Lerp starts from MainObject's rotation, not this transform's own. With smooth 3 at
		// 60 fps the fraction is about 0.05, so each frame covers about 5% of the remaining gap.
		transform.rotation = Quaternion.Lerp(mainObject.transform.rotation, cubeTarget, Time.deltaTime * smooth);
	}
}
