/*
 * One menu panel is shown at a time by moving panels between z 0, where they are shown, and z 30,
 * where they are hidden. This is driven by GameLoop.gameState and by inGameMenuState, which the
 * other menu buttons set. While paused, the panel for the current inGameMenuState is brought to z
 * 0 and the others are sent to 30. During gameplay, any panel at z 0 is sent back to 30. Pausing
 * comes from Escape or from clicking this object, and each flips Slot.slotPrevTime the same way
 * the resume and quit buttons do.
 */
using UnityEngine;

public class inGameMenuButton : MonoBehaviour {

	/// <summary>
	/// These panels are found by scene name in Start. A missing name leaves the field null, and
	/// Update would then throw.
	/// </summary>
	GameObject igmb;
	GameObject igmo;
	GameObject igmq;
	GameObject succ;
	GameObject llev;
	GameObject fail;

	void Start () {
		igmb = GameObject.Find("In-GameMenuBackground");
		igmo = GameObject.Find("In-GameMenuOptionsBackground");
		igmq = GameObject.Find("In-GameMenuQuitBackground");
		succ = GameObject.Find("Success");
		llev = GameObject.Find("LastLevel");
		fail = GameObject.Find("Failed");
	}

	void Update () {
		if (GameLoop.gameState == "GAMEPAUSED"){
			// Only the states listed here move panels; any other inGameMenuState leaves them where
			// they are.
			switch(GameLoop.inGameMenuState){
			case "MAIN":
				// Each case acts only when its target panel sits exactly at z 30, so the swap runs
				// once per state change rather than every frame.
				if (igmb.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,0);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
					fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,30);
				}
				break;
			case "OPTIONS":
				if (igmo.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,0);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
					fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,30);
				}
				break;
			case "QUIT":
				if (igmq.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,0);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
					fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,30);
				}
				break;
			case "SUCCESS":
				if (succ.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,0);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
					fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,30);
				}
				break;
			case "FAILED":
				if (fail.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
					fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,0);
				}
				break;
			// This case tests the Success panel rather than LastLevel and leaves Failed where it
			// is. Success stays at 30 afterwards, so the block repeats each frame while this state
			// lasts and writes the same positions each time.
			case "LASTLEVELDONE":
				if (succ.transform.position.z == 30){
					igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
					igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
					igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
					succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
					llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,0);
				}
				break;
			}
		}
		if (GameLoop.gameState == "GAMEPLAY"){
			// GetKey is true on every frame the key is held, but the state switches to GAMEPAUSED
			// at once, so this check passes only once per pause.
			if (Input.GetKey(KeyCode.Escape)){
				GameLoop.gameState = "GAMEPAUSED";
				// If slotPrevTime holds a, pausing at time p stores p - a, and resuming at r
				// stores r - (p - a) = a + (r - p). Example: a=2, p=10, r=15 gives 8 and then 7,
				// so a is shifted by the 5 paused seconds.
				Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime;
			}
			// Any panel still at z 0, such as the one shown before resuming, is hidden again.
			if (igmb.transform.position.z == 0){
				igmb.transform.position = new Vector3(igmb.transform.position.x,igmb.transform.position.y,30);
			}
			if (igmo.transform.position.z == 0){
				igmo.transform.position = new Vector3(igmo.transform.position.x,igmo.transform.position.y,30);
			}
			if (igmq.transform.position.z == 0){
				igmq.transform.position = new Vector3(igmq.transform.position.x,igmq.transform.position.y,30);
			}
			if (succ.transform.position.z == 0){
				succ.transform.position = new Vector3(succ.transform.position.x,succ.transform.position.y,30);
			}
			if (llev.transform.position.z == 0){
				llev.transform.position = new Vector3(llev.transform.position.x,llev.transform.position.y,30);
			}
			if (fail.transform.position.z == 0){
				fail.transform.position = new Vector3(fail.transform.position.x,fail.transform.position.y,30);
			}
		}
	}

	void OnMouseDown () {
		// The gameplay check keeps a click while paused from flipping slotPrevTime a second time.
		if (GameLoop.gameState == "GAMEPLAY") {
			GameLoop.gameState = "GAMEPAUSED";
			Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime;
		}
	}
}
