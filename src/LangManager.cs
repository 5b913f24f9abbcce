/*
 * Picks the UI language index at startup and serves localized strings by key. Awake registers the
 * instance in the static LM field and reads the saved "LangType" preference; if none is saved, it
 * maps the system language to an index from 0 to 5. It then builds the string tables, item data
 * and AI names for that index. Each change method saves a new index and reloads scene 0, so Awake
 * runs again and rebuilds everything for the new language.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public partial class LangManager : MonoBehaviour {
	/// <summary>
	/// Static, so the value survives scene reloads; it is also the index into Lang, with 0 used for
	/// any system language not matched below.
	/// </summary>
	public static int LangType;
	public Dictionary<string, string>[] Lang;
	ArrayList[] AIName;

	public static LangManager LM = null;

	void Awake() {
		LM = this;
		// -1 means no saved choice; the detected index is not written back, so detection repeats
		// on each launch until a change method saves one.
		if ( PlayerPrefs.GetInt( "LangType", -1) == -1 )
		{
			if ( (SystemLanguage.Korean) == Application.systemLanguage )
			{
				LangType = 1;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
			else if ( (SystemLanguage.Japanese) == Application.systemLanguage )
			{
				LangType = 2;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
			else if ( (SystemLanguage.Thai) == Application.systemLanguage )
			{
				LangType = 3;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
			else if ( (SystemLanguage.Indonesian) == Application.systemLanguage )
			{
				LangType = 4;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
			else if ( (SystemLanguage.German) == Application.systemLanguage )
			{
				LangType = 5;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
			else
			{
				LangType = 0;
				LangCreate(LangType);
				LangItemCreate(LangType);
				AINAME(LangType);
			}
		}
		else
		{
			LangType = PlayerPrefs.GetInt("LangType", -1 );
			LangCreate(LangType);
			LangItemCreate(LangType);
			AINAME(LangType);
		}
	}

	public void LangChangeUS(){
		LangType = 0;
		PlayerPrefs.SetInt("LangType",0);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}

	public void LangChangeKR(){
		LangType = 1;
		PlayerPrefs.SetInt("LangType",1);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}
	public void LangChangeJP(){
		LangType = 2;
		PlayerPrefs.SetInt("LangType",2);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}
	public void LangChangeTH(){
		LangType = 3;
		PlayerPrefs.SetInt("LangType",3);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}
	public void LangChangeID(){
		LangType = 4;
		PlayerPrefs.SetInt("LangType",4);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}

	public void LangChangeGER()
	{
		LangType = 5;
		PlayerPrefs.SetInt("LangType",5);
		PlayerPrefs.Save();
		SceneManager.LoadScene(0);
	}




	public string getLang(string key){
		// Builds the tables on demand if getLang is called before Awake has filled Lang.
		if(Lang==null){
			LangCreate(LangType);
		}

		if (Lang [LangType].ContainsKey (key)==true) {
			return Lang [LangType][key];
		} else {
			///여기로 들어오면 현재 언어 언어셋에 리소스가 없는것임
			return string.Empty;
		}
	}
}
