/*
 * Logs "Hit" whenever this object's 3D collider begins a collision.
 */
using UnityEngine;

namespace obdenex
{
    public class MyScript : MonoBehaviour
    {
        void OnCollisionEnter(Collision collision)
        {
            Debug.Log("Hit");
        }
    }
}
