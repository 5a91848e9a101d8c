using UnityEngine;

public class SnowParticles : MonoBehaviour {
	public int warmupTime = 20; 
	
	void Awake() {
		// Runs the particles forward one second per pass, without restarting them, so the default 20
		// starts the snow as if 20 seconds had already passed; then lets it fall on.
		for(int i = 0; i < warmupTime; i++)
			GetComponent<ParticleSystem>().Simulate(1.0f, true, false); 
		GetComponent<ParticleSystem>().Play();
	}
}
