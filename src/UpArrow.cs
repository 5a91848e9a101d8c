/*
 * On click during gameplay, toggles MainObjectArrow.vertRot between 0 and 1. A value of 2 goes to
 * 0, and any other value is left as it is.
 */
using UnityEngine;

public class UpArrow : MonoBehaviour
{
    private void OnMouseDown()
    {
        if (GameLoop.gameState == "GAMEPLAY")
            switch (MainObjectArrow.vertRot)
            {
                case 0:
                    MainObjectArrow.vertRot = 1;
                    break;
                case 1:
                    MainObjectArrow.vertRot = 0;
                    break;
                case 2:
                    MainObjectArrow.vertRot = 0;
                    break;
                default:
                    break;
            }
    }
}
