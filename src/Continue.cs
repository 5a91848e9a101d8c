/*
 * On click, calls DeleteAllGameObjects.Del, stores LevelSelect as the target scene and loads the
 * Loading scene.
 */
using UnityEngine;

public class Continue : MonoBehaviour
{
    private void OnMouseDown()
    {
        DeleteAllGameObjects.Del();
        PlayerPrefs.SetString("Scene", "LevelSelect");
        Application.LoadLevel("Loading");
    }
}
