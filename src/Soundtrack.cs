/*
 * Keeps its game object alive when later scenes load.
 */
using UnityEngine;

public class Soundtrack : MonoBehaviour {

    void Awake()
    {
        
        DontDestroyOnLoad(gameObject); 
    }
    
}
