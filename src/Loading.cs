using UnityEngine;

public class Loading : MonoBehaviour {

	/// <summary>
	/// Every scene change saves its target under "Scene" and comes here first.
	/// </summary>
	void Start () {
		Application.LoadLevel(PlayerPrefs.GetString("Scene"));
	}
}
