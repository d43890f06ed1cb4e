/*
 * Sends the game back to the Director scene when DirectorReturn is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RsetScene : MonoBehaviour
{
    public void DirectorReturn()
    {
        SceneManager.LoadScene("Director");
    }
}
