/*
 * Moves the player downward at a constant speed with raw horizontal steering. Once it touches
 * anything not tagged "wall", it shows the game-over object and Update stops handling input.
 */
using UnityEngine;

namespace Obdenex
{
    public class Player : MonoBehaviour
    {
        Rigidbody2D rigidbody2D;

        [SerializeField]
        private float speed = 1f;

        public GameObject GameoverObject;

        bool isGameover = false;
        // Start is called before the first frame update
        void Start()
        {
            rigidbody2D = gameObject.GetComponent<Rigidbody2D>();
            // Gravity is zeroed so that only the velocity set in code moves the body.
            rigidbody2D.gravityScale = 0;
            rigidbody2D.velocity = new Vector2(0, -1*this.speed);
            GameoverObject.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {
            // After game over, velocity is no longer rewritten here and steering input is ignored.
            if (isGameover)
            {
                return;
            }
            
            
            float x = Input.GetAxisRaw("Horizontal");

            // For key input, GetAxisRaw returns -1, 0 or 1. With speed 1 and right held, the
            // velocity becomes (8, -1).
            this.rigidbody2D.velocity = new Vector2(x*8, -1*this.speed);


        }
        void OnCollisionEnter2D(Collision2D collision)
        {
            // Touching a wall is harmless; any other tag ends the game.
            if (collision.gameObject.tag != "wall")
            {
                Debug.Log("Gameover");
                GameoverObject.SetActive(true);
                isGameover = true;
            }

        }
    }

}
