/*
 * Loads the scene named in Lev once 3 seconds have passed since this object started.
 */
using UnityEngine;
[System.Serializable]
public class redirect : MonoBehaviour {
private float tim;
		public string Lev;
	void Start () {
	tim=0;
	}
	
	void Update () {
	tim +=1*Time.deltaTime;
	if(tim>3)
	{
	tim=0;
	Application.LoadLevel(Lev);
	}
	
	}
}
