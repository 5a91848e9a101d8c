/*
 * On click, calls DeleteAllGameObjects.Del and returns to MainMenu through the Loading scene.
 */
using UnityEngine;

public class SuccessQuit : MonoBehaviour
{

    private void OnMouseDown()
    {
        DeleteAllGameObjects.Del();
        PlayerPrefs.SetString("Scene", "MainMenu");
        Application.LoadLevel("Loading");
    }
}
