/*
 * Runs the loading screen. After a three-second delay it signs in the social user and then posts
 * the device id, a platform code and any social identity to the game server. An empty reply enters
 * the room at once. A reply of id, token and save stores the id and token and may ask the player
 * whether to restore or start fresh. A twenty-second AbortLoad timer enters the room once an id is
 * stored, and the bAborted flag it sets makes later server callbacks return without doing
 * anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingSceneScript : MonoBehaviour 
{
    public const int PLATFORM_EDITOR = 1;
    public const int PLATFORM_ANDROID = 2;
    public const int PLATFORM_IOS = 3;

    public Text versionText;

    /// <summary>
    /// Stays null when sign-in fails, and CheckCloud then omits the sid and sun headers.
    /// </summary>
    private string socialID;
    private string socialUserName;
    private bool bAborted = false;

    private void Start()
    {
        versionText.text = "Ver. " + MainThread.VERSION;
        GooglePlayGames.PlayGamesPlatform.Activate();

        // Invoke calls the method by name, so renaming Initialize or AbortLoad breaks these calls
        // silently.
        Invoke("Initialize", 3f);
    }

    private void Initialize()
    {
        LoadSocialUser();
        // If the restore prompt is shown, OnCheckSuccess cancels this timer with CancelInvoke.
        Invoke("AbortLoad", 20f);
    }


    private void LoadSocialUser()
    {
        Social.localUser.Authenticate(ProcessAuthentication);
    }

    private void ProcessAuthentication(bool success)
    {
        if (success)
        {
            socialID = Social.localUser.id;
            socialUserName = Social.localUser.userName;
        }
        
        // The server check runs whether or not sign-in succeeded.
        CheckCloud();
    }

    private void LoadRoom()
    {
        MainThread mainThread = MainThread.GetInstance();

        // Initialize must run before the social info is set and the room is entered.
        mainThread.Initialize();
        mainThread.SetSocialInfo(socialID, socialUserName);
        mainThread.GoToRoom(); 
    }

    private void CheckCloud()
    {
        GameDataScript gameData = GameDataScript.GetInstance();
        string uid = SystemInfo.deviceUniqueIdentifier;
        // The platform code is always the Android value, whatever device this runs on.
        string p = PLATFORM_ANDROID + "";
        
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("uid", uid);
        headers.Add("p", p);
        if (socialID != null)
        {
            headers.Add("sid", socialID);
            headers.Add("sun", socialUserName);
        }
        gameData.POST("https://game-server.example/dragonkeepers/check.php", 
            headers,
            OnCheckSuccess,
            OnCheckFail);
    }

    private void OnCheckSuccess(WWW www)
    {
        if (bAborted) return;

        // ID, Token, save
        string str = www.text.Trim();
        if (str == string.Empty)
            LoadRoom();
        else
        {
            // Expects at least three semicolon-separated fields, for example "a;b;c" gives id "a",
            // token "b", save "c".
            string[] values = str.Split(';');
            string id = values[0];
            string token = values[1];
            string save = values[2];
            GameDataScript gameData = GameDataScript.GetInstance();
            gameData.SetPData("_id", id);
            gameData.SetPData("_token", token);
            gameData.Save();

            // The prompt appears when no lc value is stored or when LoadAutosaveScript left the
            // _loadAutosave flag; otherwise the room loads directly.
            if (gameData.GetPData("lc") == null || gameData.GetPData("_loadAutosave") != null)
            {
                DateTime date = DateTime.Now;
                // Shows the stored autosave time converted from seconds, or the current time if
                // none is stored.
                if (GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave") != null) date = MathLibrary.ConvertSecondsToDateTime(double.Parse(GameDataScript.GetInstance().GetPData("_lastUpdatedAutosave")));
                string fdate = date.ToString("MMMM dd, yyyy H:mm");
                BasicConfirmPopupScript.InitPool();

                BasicConfirmPopupScript popup = BasicConfirmPopupScript.GetInstance();
                popup.popupTitle.text = "EXISTING SAVE FOUND!";
                popup.popupSubtitle.text = "FILE " + fdate + " PST";
                popup.confirmButtonText.text = "RESTORE";
                popup.declineButtonText.text = "NEW GAME";
                popup.popupDesc.text = "Would you like to restore this save file, or start with a fresh new game?";
                popup.cancelButton.SetActive(false);

                popup.transform.SetParent(gameObject.transform);
                popup.gameObject.SetActive(true);
                // The prompt waits for the player's choice: AbortLoad no longer enters the room.
                CancelInvoke();
                popup.Show(LoadAutoSave, LoadRoom, null);
            } else {
                LoadRoom();
            }
        }

    }

    private void LoadAutoSave()
    {
        GameDataScript gameData = GameDataScript.GetInstance();
        gameData.SetPData("_loadAutosave", null);

        MainThread mainThread = MainThread.GetInstance();
        
        mainThread.SetSocialInfo(socialID, socialUserName);
        // LoadRoom is passed as the continuation, so the room is entered through the autosave load
        // path.
        mainThread.LoadAutosave(LoadRoom);
    }

    private void OnCheckFail(WWW www)
    {
        if (bAborted) return;

        LoadRoom();
    }

    private void AbortLoad()
    {
        GameDataScript gameData = GameDataScript.GetInstance();
        // Does nothing unless an id was stored by a successful check, on this run or an earlier
        // one, so without an id the screen keeps waiting for the server.
        if (gameData.GetPData("_id") != null && gameData.GetPData("_id") != string.Empty)
        {
            bAborted = true;
            LoadRoom();
        }
    }
}
