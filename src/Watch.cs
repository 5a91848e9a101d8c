/*
 * On click, moves the slot timer back by more than one spawn interval, so Slot spawns a cube on
 * its next gameplay Update, given a positive diffDeltaTime.
 */
using UnityEngine;

public class Watch : MonoBehaviour
{
    private void OnMouseDown()
    {
        Slot.slotPrevTime = Time.timeSinceLevelLoad - GameLoop.diffDeltaTime * (1.4f - GameLoop.curLevel / 200);
    }
}
