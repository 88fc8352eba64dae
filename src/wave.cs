using UnityEngine;
[System.Serializable]
public class wave : MonoBehaviour {
	[System.NonSerialized]
	public static float number;
	private float wavetim;
	public wave () {
	
	}
	
	void Start () {
	number=0;
	
	}
	
	void Update () {
	if(GameOn.gameon)
		{
	wavetim+=1*Time.deltaTime;
	
	// The wave count goes up every 15 seconds of play. number is static, so Start sets it back to 0 for each run.
	if(wavetim>15)
	{
	wavetim=0;
	number=number+1;
	}
	}
	}
}
