/*
 * Keeps a music player alive across scene loads and starts or stops its clip once each time
 * destroysound1 switches between 1 and 2.
 */
using UnityEngine;
[System.Serializable]
public class soundloop : MonoBehaviour {
public AudioClip sou1;
private float tim1;
private float tim2;
[System.NonSerialized]
public static float destroysound1;
	public soundloop () {
	}
	
	void Start () {
	
	DontDestroyOnLoad (transform.gameObject);
	tim1=0;
	tim2=0;
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void FixedUpdate () {
if(destroysound1==1)
	{
	// Setting tim1 to 3 after playing means it only equals 1 again after the stop branch resets it
	// to 0, so Play runs once per switch.
	tim1 +=1;
	if(tim1 ==1)
	{
	audio.clip=sou1;
	audio.Play();
	tim1=3;
	tim2=0;
	}
	
	}
	if(destroysound1==2)
	{
		tim2=tim2+1;
		if(tim2 ==1)
		{
		audio.clip=sou1;
		audio.Stop();
		tim2=3;
		tim1=0;
		}
		
	}
	}
}
