/*
 * Destroys each active GameObject found, except those whose names exactly match Soundtrack, Main
 * Camera or AdsManager.
 */
using UnityEngine;

public class DeleteAllGameObjects : MonoBehaviour {
	
	// Metoden der slettes samtlige objekter.

	 public static void Del(){
		 GameObject[] o = FindObjectsOfType(typeof(GameObject)) as GameObject[];
     foreach (GameObject x in o){
         if (x.name != "Soundtrack" && x.name != "Main Camera" && x.name != "AdsManager") { Destroy(x); } 
	 }
 }
}
