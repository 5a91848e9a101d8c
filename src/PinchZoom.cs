using UnityEngine;

public class PinchZoom : MonoBehaviour {
	
	void Update () {
		// If there are two touches on the device...
		if (Input.touchCount > 1)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = touchDeltaMag - prevTouchDeltaMag;
			
			
			// ... move the camera forward or back based on the change in distance between the touches.
			transform.position += (Vector3.forward *Time.deltaTime* deltaMagnitudeDiff*2 );
			// Keep the camera between the zoom limits.
			
			if ( transform.position.z < -16.98f ){ transform.position = new Vector3( transform.position.x, transform.position.y,-16.98f);};
			// Clamped to z between -16.98 and -8; pinching past either limit stops there.
			if ( transform.position.z > -8 ){ transform.position = new Vector3( transform.position.x, transform.position.y, -8f);}

		}
	}
}
