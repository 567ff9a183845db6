/*
 * Holds the item value at each of three positions, with 0 for empty, and arms the door as soon as
 * they read 1,2,3. The start values 3,1,2 do not count as solved.
 */
using UnityEngine;

public class Stage04Manager : MonoBehaviour
{
	GameManager manager;
	int[] nowFlag={3,1,2};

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
		if( nowFlag[0]==1 && nowFlag[1]==2 && nowFlag[2]==3 ){
			manager.SetDoorOpen();
		}
	}
}
