/*
 * Quits the application on Escape, but only while no run is in progress.
 */
using UnityEngine;
[System.Serializable]
public class back : MonoBehaviour {


	public back () {
	}
	
	void Start () {
	
	}
	
	void Update () {
	if(!(GameOn.gameon))
		{
	if(Input.GetKey(KeyCode.Escape))
	{
	
		Application.Quit();
	
	}
	}
	}
}
