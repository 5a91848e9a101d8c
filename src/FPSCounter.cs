using UnityEngine;

public class FPSCounter : MonoBehaviour {

	float updateInterval = 0.5f;
	float accum = 0; 
	int frames = 0;
	float timeleft;
	GUIText gText;

	void Start() {
	gText = GetComponent<GUIText>();
		
		if (!gText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
			
		timeleft = updateInterval;
		
	}
	
	void Update() {
		timeleft -= Time.deltaTime;
		// Dividing timeScale by deltaTime gives a frame rate that still reads correctly when time
		// is slowed down.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			gText.text = ""+ (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
