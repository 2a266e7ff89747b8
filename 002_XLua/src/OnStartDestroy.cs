/*
 * Destroys its own GameObject on its first Start, at frame end.
 */
using UnityEngine;

public class OnStartDestroy : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject);
    }
}
