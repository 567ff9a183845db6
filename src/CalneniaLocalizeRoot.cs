/*
 * GetLocalize returns true for every system language except Japanese, and false only for Japanese.
 */
using UnityEngine;

public class CalneniaLocalizeRoot : MonoBehaviour
{
	public bool GetLocalize()
	{
		return Application.systemLanguage!=SystemLanguage.Japanese;
	}
}
