/*
 * Swaps the closed box object for the open one; nothing here reverses it.
 */
using UnityEngine;

public class Stage03Box : MonoBehaviour
{
	public GameObject openBox;
	public GameObject closeBox;
	

    void Start()
    {
    }


    void Update()
    {
    }
	
	
	public void BoxOpen()
	{
		openBox.SetActive(true);
		closeBox.SetActive(false);
	}
}
