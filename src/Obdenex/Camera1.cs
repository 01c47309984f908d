/*
 * Each frame, places the camera at x 0 and z -10, following the player's height.
 */
using UnityEngine;

namespace Obdenex
{
    public class Camera1 : MonoBehaviour
    {
        [SerializeField]
        Transform playerTr;

        void Update()
        {
            transform.position = new Vector3(0, playerTr.position.y, -10);
        }
    }
}
