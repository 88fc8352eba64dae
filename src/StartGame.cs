/*
 * Starts play by removing this object and setting GameOn.gameon, either when clicked or after 3
 * seconds, whichever comes first.
 */
using UnityEngine;
[System.Serializable]
public class StartGame : MonoBehaviour {
	private float tim;
	void Start () {
	tim = 0;
	}

	void Update () {
	tim +=1*Time.deltaTime;
	if(tim>3)
	{
	tim=0;
	Destroy(this.gameObject);
	GameOn.gameon= true;
	
	}
	}
	void OnMouseDown()
	{
	Destroy(this.gameObject);
	GameOn.gameon= true;
	}
}
