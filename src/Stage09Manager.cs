/*
 * Same timed three-flag check as stage 08, without buttons or swords. The first SetPanel starts
 * the countdown, a timeout clears the flags, and all three set to 1 arms the door.
 */
using UnityEngine;

public class Stage09Manager : MonoBehaviour
{
	public float time;
	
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
			}
		}
    }
	
	
	void ResetSword()
	{
		isPlayButton=false;
		nowTime=time;
		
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
