/*
 * Gives the player time seconds, counted from the first button report, to set all three flags; the
 * swords turn with the remaining fraction as a visual timer. On timeout the buttons, swords and
 * flags reset. Reaching 1,1,1 arms the door, but the countdown keeps running, and a later timeout
 * still resets buttons and flags.
 */
using UnityEngine;

public class Stage08Manager : MonoBehaviour
{
	public float time;
		
	public Stage08Button[] buttons;
	public Stage08Sword[] swords;
	
	float nowTime;
	
	GameManager manager;
	bool isPlayButton;
	
	int[] nowFlag=new int[3];

    void Start()
    {
        manager=GameObject.Find("GameManager").GetComponent<GameManager>();
		nowTime=time;
    }


    void Update()
    {
		if(isPlayButton){
			nowTime-=Time.deltaTime;
			if(nowTime < 0){
				ResetSword();
			}else{
				foreach(Stage08Sword sword in swords){
					// e.g. with time 10 and 4 s left, each sword sits at 0.4 of its rot angles.
					sword.SetTime(nowTime/time);
				}
			}
		}
    }
	
	
	void ResetSword()
	{
		isPlayButton=false;
		nowTime=time;
		foreach(Stage08Button btn in buttons){
			btn.Reset();
		}
		
		foreach(Stage08Sword sword in swords){
			sword.Reset();
		}
		
		nowFlag[0]=0;
		nowFlag[1]=0;
		nowFlag[2]=0;
	}

	
	public void SetPanel(int pos,int flag)
	{
		nowFlag[pos]=flag;
		
		isPlayButton=true;
		
		if( nowFlag[0]==1 && nowFlag[1]==1 && nowFlag[2]==1 ){
			manager.SetDoorOpen();
		}
	}
}
