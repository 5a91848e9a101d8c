/*
 * On click, resets the score, reloads through GameLoop.loadGame and resumes gameplay with the main
 * menu state.
 */
using UnityEngine;

public class SuccessNextLevel : MonoBehaviour
{
    private void OnMouseDown()
    {
        GameLoop.score = 0;
        GameLoop.loadGame();
        GameLoop.inGameMenuState = "MAIN";
        GameLoop.gameState = "GAMEPLAY";
    }
}
