/*
 * Reloads the scene named SampleScene whenever RepeatScene is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TryAgain : MonoBehaviour
{
    public void RepeatScene()
    {
        SceneManager.LoadScene("SampleScene");
    }
}
