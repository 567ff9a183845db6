/*
 * Six positions start at 0, and the door is armed the moment all six read 1.
 */
using UnityEngine;

public class Stage07Manager : MonoBehaviour
{
	GameManager manager;
	int[] nowFlag=new int[6];

    void Start()
    {
        manager=GameObject.Find("GameManager").GetComponent<GameManager>();
    }


    void Update()
    {
    }

	
	public void SetPanel(int pos,int flag)
	{
		nowFlag[pos]=flag;
		if( nowFlag[0]==1 && nowFlag[1]==1 && nowFlag[2]==1 && nowFlag[3]==1 && nowFlag[4]==1 && nowFlag[5]==1 ){
			manager.SetDoorOpen();
		}
	}
}
