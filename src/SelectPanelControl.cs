/*
 * One stage select panel, set up by ResetListObj with a stage index. It shows the 1-based number,
 * tints the sprite by range and greys out stages beyond saved progress. Clicking an unlocked panel
 * loads that stage.
 */
using UnityEngine;

public class SelectPanelControl : MonoBehaviour
{
	public UISprite panelBg;
	public UILabel panelNumber;
	
	public GameObject effObj;
	
	bool isOpenOk;
	
	int charaFlag;
	
	
	void Start()
	{
	}
	
	
	void Update()
	{
	}
	
	
	public void ResetListObj(int flag)
	{
		charaFlag=flag;
		panelNumber.text=(charaFlag+1).ToString("00");
		
		// Indices 15 and above keep the sprite already set on the object.
		if(flag < 8){
			panelBg.spriteName="stageSelect_btn_R";
		}else if(flag < 15){
			panelBg.spriteName="stageSelect_btn_G";
		}
		
		
		// Stage i is open when stageClear >= i; e.g. stageClear 3 opens stages 0 to 3. Stage 0 is
		// always open because 0 > -1.
		if(PlayerPrefs.GetInt("stageClear",0) > charaFlag-1){
			isOpenOk=true;
		}else{
			panelBg.color=new Color(0.5f,0.5f,0.5f,0.5f);
			panelNumber.color=new Color(0.5f,0.5f,0.5f,0.5f);
			effObj.SetActive(false);
		}
		
		name=charaFlag.ToString("00");
	}
	
	
	void OnClick()
	{
		if(isOpenOk){
			Application.LoadLevel("stage"+charaFlag.ToString("00"));
		}
	}
}
