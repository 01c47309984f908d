/*
 * Holds the red, green and blue lane colors and returns the array itself, not a copy.
 */
using UnityEngine;

namespace Evnovan
{
    public class GameController : MonoBehaviour
    {
        [SerializeField]
        private Color[] laneColors = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };

        public Color[] getLaneColor()
        {
            return laneColors;
        }
    }
}
