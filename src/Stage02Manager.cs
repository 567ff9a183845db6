/*
 * Records button flags in press order and checks them after the fourth press. The order 0,1,2,3
 * arms the door. Any other order resets the count and raises every button after one second.
 */
using UnityEngine;
using System.Collections;

public class Stage02Manager : MonoBehaviour
{
	public Stage02Button[] buttonObj;
	
	GameManager manager;
	int pushNumNow;
	int[] setFlag=new int[4];
	
	string rSeName="se_ItemUse";
	
	
	void Start()
	{
		manager=GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	
	void Update()
	{
	}
	
	
	public void PushButton(int flag)
	{
		Instantiate(Resources.Load(rSeName));
		setFlag[pushNumNow]=flag;
		pushNumNow++;
		Debug.Log("pushNumNow:"+pushNumNow.ToString());
		if(pushNumNow==4){
			Hantei();
		}
	}
	
	
	/// <summary>
	/// After a correct order pushNumNow stays at 4 and every button stays pressed, so no more
	/// presses arrive.
	/// </summary>
	void Hantei()
	{
		if(setFlag[0]==0 && setFlag[1]==1 && setFlag[2]==2 && setFlag[3]==3){
			manager.SetDoorOpen();
		}else{
			pushNumNow=0;
			StartCoroutine(ResetButtons());
		}
	}
	
	
	private IEnumerator ResetButtons()
	{
		yield return new WaitForSeconds(1.0F);
		
		foreach(Stage02Button btn in buttonObj){
			btn.Reset();
		}
	}
}
