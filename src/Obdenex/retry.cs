using UnityEngine;
using UnityEngine.SceneManagement;

namespace obdenex
{
    public class retry : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {

        }
        // Update is called once per frame
        void Update()
        {

        }

        public void Retry()
        {
            // Reloading the active scene by name rebuilds every object in it, which also clears
            // the game-over state.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
