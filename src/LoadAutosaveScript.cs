/*
 * Marks the saved data with an autosave-restore request, saves it, then switches to the loading
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadAutosaveScript : MonoBehaviour
{
    private void Start()
    {
        GameDataScript gameData = GameDataScript.GetInstance();
        gameData.SetPData("_loadAutosave", "1");
        gameData.Save();

        SceneManager.LoadScene("LoadingScene");
    }
}
