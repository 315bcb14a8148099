/*
 * Removes its own game object 2.2 seconds after Start, through a delayed call to Destroy.
 */
using UnityEngine;

public class ItemHavoc : MonoBehaviour
{
    void Start()
    {
        Invoke("Destroy", 2.2f);        
    }

    void Destroy()
    {
        Destroy(this.gameObject);
    }
}
