/*
 * Opens the box once, with a sound, on the first frame the camera's rotation count exceeds 3;
 * clearing plusOk stops it from repeating.
 */
using UnityEngine;

public class Stage05Box : MonoBehaviour
{
	public GameObject openBox;
	public GameObject closeBox;
	
	public CountRotations camera;
	
	bool plusOk=true;
	string rSeName="se_ItemUse";

	
	void Start()
	{
	}
	
		
	void Update()
	{
		if(camera.nrOfRotations>3 && plusOk){
			Instantiate(Resources.Load(rSeName));
			plusOk=false;
			OpenBox();
		}
    }
	
	
	void OpenBox()
	{
		openBox.SetActive(true);
		closeBox.SetActive(false);
	}
}
