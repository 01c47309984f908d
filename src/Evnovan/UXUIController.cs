/*
 * Gives on-screen feedback for a three-lane key scheme using DOTween. Start first caches each key
 * image's resting scale, then tints the three lane images from gameController's lane colors, then
 * runs both effects once for "A". SetHeckleAngle rotates the Key_Heckle image to an angle chosen
 * by key and gives it that lane's color. KeyZoomInOut briefly enlarges one key image and returns
 * it to its cached scale. Both public methods take the key as a string, so callers must pass the
 * exact case labels.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Evnovan
{
    public class UXUIController : MonoBehaviour
    {
        [SerializeField]
        private GameController gameController;
        [SerializeField]
        private Image Key_A;
        [SerializeField]
        private Image Key_W;
        [SerializeField]
        private Image Key_D;
        [SerializeField]
        private Image Key_Heckle;
        [SerializeField]
        private Image laneA;
        [SerializeField]
        private Image laneB;
        [SerializeField]
        private Image laneC;
        [SerializeField]
        private Image Key_S;
        [SerializeField]
        private Image Key_Space;

        /// <summary>
        /// Each origin scale is filled once in Start. KeyZoomInOut scales relative to this cached
        /// value rather than the current scale, so a pulse started during another pulse still
        /// settles at the resting size.
        /// </summary>
        private Vector3 originSize_KeyA = Vector3.zero;
        private Vector3 originSize_KeyW = Vector3.zero;
        private Vector3 originSize_KeyD = Vector3.zero;
        private Vector3 originSize_KeyS = Vector3.zero;
        private Vector3 originSize_KeySpace = Vector3.zero;

        void Start()
        {
            originSize_KeyA = Key_A.transform.localScale;
            originSize_KeyW = Key_W.transform.localScale;
            originSize_KeyD = Key_D.transform.localScale;
            originSize_KeyS = Key_S.transform.localScale;
            originSize_KeySpace = Key_Space.transform.localScale;

            // Indexes 0, 1 and 2 go to lanes A, B and C in that order, so the returned array needs
            // at least three entries.
            Color[] laneColors = gameController.getLaneColor();
            laneA.color = laneColors[0];
            laneB.color = laneColors[1];
            laneC.color = laneColors[2];

            // Sets the starting state: the heckle is aimed and tinted for lane A, and key A pulses
            // once.
            SetHeckleAngle("A");
            KeyZoomInOut("A");
        }

        public void SetHeckleAngle(string keyType)
        {
            // A string other than "A", "W" or "D" falls through with angle 0, as for "W", but
            // leaves the heckle white instead of a lane color.
            float angle = 0f;
            Color color = Color.white;
            switch (keyType)
            {
                case "A":
                    angle = 89.9f;
                    color = laneA.color;
                    break;
                case "W":
                    angle = 0f;
                    color = laneB.color;
                    break;
                case "D":
                    angle = -89.9f;
                    color = laneC.color;
                    break;
            }
            Key_Heckle.color = color;
            // Tweens to an absolute z angle over 0.25 s. RotateMode.Fast takes the shortest path,
            // so going from 89.9 to -89.9 turns through 0.
            Key_Heckle.transform.DORotate(new Vector3(0, 0, angle), 0.25f, RotateMode.Fast);
        }

        public void KeyZoomInOut(string keyType)
        {
            Image key = null;
            Vector3 originSize = Vector3.zero;
            // Matches "A", "W", "D", "S" and "Space". Only "A", "W" and "D" also have a heckle
            // direction in SetHeckleAngle.
            switch (keyType)
            {
                case "A":
                    key = Key_A;
                    originSize = originSize_KeyA;
                    break;
                case "W":
                    key = Key_W;
                    originSize = originSize_KeyW;
                    break;
                case "D":
                    key = Key_D;
                    originSize = originSize_KeyD;
                    break;
                case "S":
                    key = Key_S;
                    originSize = originSize_KeyS;
                    break;
                case "Space":
                    key = Key_Space;
                    originSize = originSize_KeySpace;
                    break;
            }
            // Two chained 0.125 s tweens make a 0.25 s pulse. For example, a resting scale of
            // (1,1,1) grows to (1.2,1.2,1.2) and then returns.
            DOTween.Sequence()
                .Append(key.transform.DOScale(originSize * 1.2f, 0.125f))
                .Append(key.transform.DOScale(originSize, 0.125f));
        }
    }
}
