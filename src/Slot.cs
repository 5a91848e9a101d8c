/*
 * Runs the two side containers during gameplay, each a column of five cubes held in one shared
 * ten-entry array. On a timer that shortens as the level rises, Update copies a random cube type
 * from MainObject into the lowest free slot. It then slides slotted cubes inward until they reach
 * the container edge. When a spawn is due and all ten slots are full, the game switches to
 * GAMEFAILED. Other code checks membership with isCubeInTheSlot and empties the containers with
 * ClearSlots, and Watch moves slotPrevTime back to force an early spawn.
 */
using UnityEngine;

public class Slot : MonoBehaviour
{
    public static float slotPrevTime;
    public static GameObject[] slots;
    private GameObject leftSlot, rightSlot;
    private Vector3 cubesLeftStart, cubesLeftEnd, cubesRightStart, cubesRightEnd;
    private GameObject mainObject;
    public static Transform m20;
    // Start is called before the first frame update
    void Start()
    {
        slotPrevTime = Time.timeSinceLevelLoad;
        // Indices 0–4 form the positive-x column and 5–9 the negative-x column.
        slots = new GameObject[10];
        m20 = GameObject.Find("M20").transform;
        leftSlot = GameObject.Find("LeftSlot");
        rightSlot = GameObject.Find("RightSlot");
        // Positions scale with aspect ratio relative to 4:3; at 16:9, 1.778/1.3333 ≈ 1.333, so x ≈
        // 12.13.
        leftSlot.transform.position = new Vector3((Camera.main.aspect / 1.3333f) * 9.1f, leftSlot.transform.position.y, leftSlot.transform.position.z);
        rightSlot.transform.position = new Vector3((Camera.main.aspect / 1.3333f) * -9.1f, rightSlot.transform.position.y, rightSlot.transform.position.z);
        mainObject = GameObject.Find("MainObject");
    }

    // Update is called once per frame
    void Update()
    {
        if (GameLoop.gameState == "GAMEPLAY")
        {
            // Spawn interval shrinks with level: diffDeltaTime 5 at level 100 gives 5 × (1.1 −
            // 0.5) = 3 seconds.
            float diffTime = GameLoop.diffDeltaTime * (1.1f - GameLoop.curLevel / 200.0f);
            if (slotPrevTime + diffTime < Time.timeSinceLevelLoad)
            {
                slotPrevTime = Time.timeSinceLevelLoad;
                // Tìm slot trống trong danh sách slot
                int i = findEmptySlot();
                // findEmptySlot returns 10 as its "all full" sentinel.
                if (i != 10)
                {
                    if (i < 5)
                    {
                        // Spawns beyond the container edge (11.5 vs 9.8 times the aspect factor),
                        // stacked down from y 6 in steps of 1.8, so slot 2 sits at y 2.4.
                        slots[i] = Instantiate(GameObject.Find(nextCubeInSlot()), new Vector3((Camera.main.aspect / 1.3333f) * 11.5f, 6f - (1.8f * i), -12), Quaternion.Euler(0, 75, 0));
                        slots[i].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    }
                    else
                    {
                        slots[i] = Instantiate(GameObject.Find(nextCubeInSlot()), new Vector3((Camera.main.aspect / 1.3333f) * -11.5f, 6f - (1.8f * (i - 5)), -12), Quaternion.Euler(0, 15, 0));
                        slots[i].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    }
                }
                else
                {
                    if (GameLoop.sounds)
                    {
                        GameLoop.failedSound.Play();
                    }
                    // Failure is checked only when a spawn is due, so a full container is
                    // tolerated until the next tick.
                    GameLoop.gameState = "GAMEFAILED";
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (slots[i] != null)
                {
                    GameObject objSlot = slots[i];
                    // With a 75° yaw, local −forward is about (−0.97, 0, −0.26), so the cube moves
                    // toward −x until it passes 9.8 × the aspect factor. Resetting z to −12
                    // cancels the depth drift.
                    if (objSlot.transform.position.x > Camera.main.aspect / 1.3333 * 9.8)
                    {
                        objSlot.transform.Translate(-Vector3.forward * Time.deltaTime);
                        objSlot.transform.position = new Vector3(objSlot.transform.position.x, objSlot.transform.position.y, -12);
                    }
                }
            }
            for (int i = 5; i < 10; i++)
            {
                if (slots[i] != null)
                {
                    GameObject objSlot = slots[i];
                    if (objSlot.transform.position.x < Camera.main.aspect / 1.3333 * -9.8)
                    {
                        // With a 15° yaw, local right is about (0.97, 0, −0.26), giving the same
                        // inward speed toward +x, with z reset again.
                        objSlot.transform.Translate(Time.deltaTime, 0, 0);
                        objSlot.transform.position = new Vector3(objSlot.transform.position.x, objSlot.transform.position.y, -12);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the lowest free index so each column fills top-down, the positive-x column first.
    /// </summary>
    int findEmptySlot()
    {
        for (int i = 0; i < 10; i++)
        {
            if (slots[i] == null)
            {
                return i;
            }
        }
        return 10;  // fail khi full slot
    }

    public static bool isCubeInTheSlot(GameObject obj)
    {
        for (int i = 0; i < 10; i++)
        {
            if (slots[i] != null)
            {
                // Compares instance IDs, so only the spawned copy matches, not the template it was
                // cloned from.
                if (slots[i].GetInstanceID() == obj.GetInstanceID())
                {
                    return true;
                }
            }
        }
        return false;
    }

    string nextCubeInSlot()
    {
        if (GameLoop.gameState == "GAMEPLAY")
        {
            int len = mainObject.transform.childCount;
            // Random.Range with ints excludes its upper bound, so this yields a child index from 0
            // to len − 2.
            string strCube = mainObject.transform.GetChild(UnityEngine.Random.Range(0 + 1, len) - 1).name;
            // Drops the last 7 characters of the child's name and looks up the template of that
            // name under AllCubes; a 12-character name keeps its first 5.
            strCube = strCube.Substring(0, strCube.Length - 7);
            strCube = "AllCubes/" + strCube;
            return strCube;
        }
        return string.Empty;
    }

    /// <summary>
    /// Entries are not set to null here; they compare equal to null once Unity finishes destroying
    /// them, and findEmptySlot then treats them as free.
    /// </summary>
    public static void ClearSlots()
    {
        for (int i = 0; i < 10; i++)
        {
            if (slots[i] != null)
            {
                GameObject obj = slots[i];
                Destroy(obj);
                // The 20-point charge per cube applies only while score is at least 20, so this
                // never drives score negative; the effect spawns 1 unit further along z.
                if (GameLoop.score >= 20)
                {
                    GameLoop.score -= 20;
                    Instantiate(m20, new Vector3(obj.transform.position.x, obj.transform.position.y, obj.transform.position.z + 1f), Quaternion.identity).GetComponent<ParticleSystem>().Play();
                }
            }
        }
    }
}
