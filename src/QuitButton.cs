/*
 * Closes the application when the object is clicked.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{
	private void OnMouseDown()
	{
		Application.Quit();
	}
}
