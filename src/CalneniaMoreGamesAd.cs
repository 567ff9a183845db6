/*
 * Opens the store's publisher search page when clicked, after a delay in seconds set in the
 * inspector. The system language is read at Start and decides which branch runs.
 */
using UnityEngine;
using System.Xml.Serialization;



public class CalneniaMoreGamesAd : MonoBehaviour
{
	public float delayTime;

	string language;

	void Start()
	{
		this.language = Application.systemLanguage.ToString();
	}

	public void OnClick()
	{
		this.Invoke("ShowWall", delayTime);
	}

	void ShowWall()
	{
		if ("Japanese" != this.language)
		{
			Application.OpenURL("market://search?q=pub:calnenia");
		}
		else
		{
			Application.OpenURL("market://search?q=pub:calnenia");
		}
	}
}
