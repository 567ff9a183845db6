/*
 * Tracks four pillar facings and arms the door when they read 2,0,2,0. They start at 9, so nothing
 * matches until each pillar reports.
 */
using UnityEngine;

public class Stage06Manager : MonoBehaviour
{
	GameManager manager;
	int[] nowFlag={9,9,9,9};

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
		if( nowFlag[0]==2 && nowFlag[1]==0 && nowFlag[2]==2 && nowFlag[3]==0 ){
			manager.SetDoorOpen();
		}
	}
}
