using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Keeps the player's data as string pairs, saved to a file under Application.persistentDataPath
/// and read back at start, and sends the game's web requests. One instance lives across scenes.
/// </summary>
public class GameDataScript : MonoBehaviour {
	public const string SAVE_FILE_NAME = "pdata.json";

	// MainThread stores these under "sfx" and "bgm" and sets them back when it loads.
	public static bool SFX_ENABLED = true;
	public static bool BGM_ENABLED = true;

	public delegate void HttpCallbackDelegate(WWW www);

	private static GameDataScript INSTANCE;

	private Dictionary<string, string> pdata = new Dictionary<string, string>();

	public static GameDataScript GetInstance() {
		return INSTANCE;
	}

	/// <summary>
	/// A duplicate made by reloading the first scene destroys itself before it registers.
	/// </summary>
	private void Awake() {
		if (INSTANCE != null) {
			Destroy(gameObject);
			return;
		}

		INSTANCE = this;
		DontDestroyOnLoad(gameObject);
		Load();
	}

	private string GetSavePath() {
		return Path.Combine(Application.persistentDataPath, SAVE_FILE_NAME);
	}

	private void Load() {
		pdata = new Dictionary<string, string>();
		string path = GetSavePath();
		if (!File.Exists(path)) return;

		try {
			Dictionary<string, string> saved = JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(path));
			if (saved != null) {
				pdata = saved;
			}
		} catch (Exception e) {
			// An unreadable file starts a new game rather than blocking the start.
			Debug.LogError("GameDataScript: cannot read " + path + ": " + e.Message);
		}
	}

	public string GetPData(string key) {
		string value;
		if (pdata.TryGetValue(key, out value)) {
			return value;
		}
		return null;
	}

	public void SetPData(string key, string value) {
		if (value == null) {
			pdata.Remove(key);
		} else {
			pdata[key] = value;
		}
	}

	public void Save() {
		File.WriteAllText(GetSavePath(), JsonMapper.ToJson(pdata));
	}

	public void SetSFXEnabled(bool enabled) {
		SFX_ENABLED = enabled;
	}

	public void SetBGMEnabled(bool enabled) {
		BGM_ENABLED = enabled;
	}

	//======= WEB =================

	/// <summary>
	/// Posts the fields as a form; onSuccess gets the reply when there is no error, onFail (if any)
	/// otherwise.
	/// </summary>
	public void POST(string url, Dictionary<string, string> fields, HttpCallbackDelegate onSuccess, HttpCallbackDelegate onFail) {
		WWWForm form = new WWWForm();
		foreach (KeyValuePair<string, string> field in fields) {
			form.AddField(field.Key, field.Value ?? string.Empty);
		}
		WWW www = new WWW(url, form);
		StartCoroutine(WaitForRequest(www, onSuccess, onFail));
	}

	private IEnumerator WaitForRequest(WWW www, HttpCallbackDelegate onSuccess, HttpCallbackDelegate onFail) {
		yield return www;

		if (string.IsNullOrEmpty(www.error)) {
			if (onSuccess != null) {
				onSuccess(www);
			}
		} else {
			if (onFail != null) {
				onFail(www);
			}
		}
	}

	public static void SendEmail(string to, string subject, string body) {
		Application.OpenURL("mailto:" + to + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body));
	}
}
