/*
 * Runs one escape stage. On start it destroys any object named GoKit, hides the tutorial after
 * stage 0, restores a hint that was already unlocked, and starts the music. Stage puzzles call
 * SetDoorOpen to arm the door. The door's click calls StageClear, which starts the goal camera
 * move and records progress; timed coroutines then play the wipe and load the next stage or the
 * ending.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour
{
	public int stageNumber;
	
	public bool doorOpenOk;
	
	public EscapeDoorControl door;
	public EscapeCameraControl camera;
	
	public GameObject wipeAnim;
	
	UILabel hintLabel;
	GameObject hintVideoButton;
	
	GameObject tutorialObj;
	
	CalneniaLocalizeRoot localizeRoot;
	
	/// <summary>
	/// Stages are numbered 0 to maxLevel-1, so stage 19 is the last one and leads to the ending.
	/// </summary>
	int maxLevel=20;
	
	string rNameBGM="BGM";
	string rNameDoorOpenSe="se_doorOpen";
	
	/// <summary>
	/// Indexed by stageNumber, so each list needs one entry per stage, and hintListEn must keep the
	/// same order.
	/// </summary>
	string[] hintList={"壁に立ち塞がれた時は\n振り返り過去を見よ","過去の壁を見よ","小さき物からコツコツと","動く物の周りの\n動かぬ物を見よ",
				"時の流れには逆らえない","急がば回れ、回り続けよ","見つめ合う愛の眼差し",
				"立つ鳥跡を濁さず","時は金なり","時は来た機を逃すな","マルスとヴィーナスの持ち物",
				"性格は足下に表れる","アルファでありオメガ","隣人は最大の友","永遠の片思い",
				"鍵は泳がない","その言葉は腹に据えかねる","最初の友人を大切に","鍵は泳ぐ","道なき未来に破壊衝動を"};
				
	string[] hintListEn={"Behold the past to look back on when it was plugged into the wall standing",
	 "Behold the walls of the past","From little to the big","Behold the not moving around the moving",
		"Do not go against the flow of time","More haste, less speed, and to continue","Look of love stare",
		"It is foolish bird that defiles its own nest.","Time is money","Do not miss the time has come machine","Belongings of Venus and Mars",
		"The character appears in the foot","Omega is the Alpha","Neighbor friend of height","Eternal unrequited love",
		"Key do not swim","Laid on the belly the words","Cherish the first friend","Key can swim","Destructive impulse to the future without the road"};
	
	
	void Start()
	{
		GameObject Go=GameObject.Find("GoKit");
		if(Go!=null){
			Destroy(Go);
		}
		
		tutorialObj=GameObject.Find("tutorial_00");
		if(stageNumber>0){
			tutorialObj.SetActive(false);
		}
		
		hintLabel=GameObject.Find("HintLabel").GetComponent<UILabel>();
		hintVideoButton=GameObject.Find("btn_HintVideo");
		
		localizeRoot=GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		
		// The key is zero-padded, e.g. stage 3 reads "hint03"; a stored 1 means the hint was
		// unlocked earlier.
		if(PlayerPrefs.GetInt("hint"+stageNumber.ToString("00"),0)==1){
			SetHint();
		}
		
		Instantiate(Resources.Load(rNameBGM));
	}
	
	
	void Update()
	{
	}
	
	
	public void SetDoorOpen()
	{
		doorOpenOk=true;
		door.SetJewel();
	}
	
	
	public void StageClear()
	{
		Instantiate(Resources.Load(rNameDoorOpenSe));
		
		camera.GoalCamera();
		
		// stageClear holds the highest unlocked stage index. Clearing stage 4 stores 5 unless a
		// larger value is already saved, so replaying an earlier stage never lowers progress.
		if(PlayerPrefs.GetInt("stageClear",0) < stageNumber+1){
			PlayerPrefs.SetInt("stageClear",stageNumber+1);
		}
		
		StartCoroutine(WipeIn());
		
		StartCoroutine(StageClearAfter());
	}
	
	
	private IEnumerator WipeIn()
	{
		yield return new WaitForSeconds(2.0f);
		wipeAnim.animation.Play("wipe_in");
	}
	
	
	/// <summary>
	/// Loads the scene 1.1 s after the wipe starts.
	/// </summary>
	private IEnumerator StageClearAfter()
	{
		yield return new WaitForSeconds(3.1f);
		
		if(stageNumber==maxLevel-1){
			Application.LoadLevel("ending");
		}else{
			// e.g. stage 4 loads "stage05".
			Application.LoadLevel("stage"+(stageNumber+1).ToString("00"));
		}
	}
	
	
	public void SetHint()
	{
		// The unlock is saved first so that Start shows the hint again on the next visit.
		PlayerPrefs.SetInt("hint"+stageNumber.ToString("00"),1);
		GameObject.Find("UI_Game").SendMessage("SetEndCheck");
		hintVideoButton.SetActive(false);
		
		if(localizeRoot.GetLocalize()){
			hintLabel.text=hintListEn[stageNumber];
		}else{
			hintLabel.text=hintList[stageNumber];
		}
	}
}
