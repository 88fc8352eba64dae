/*
 * Each frame sets both animators' speed parameters to 1 while GameOn.gameon is set and to 0
 * otherwise, so the animations run only during play.
 */
using UnityEngine;
[System.Serializable]
public class PathAnimation: MonoBehaviour {
	public Animator Ani1;
	public Animator Ani2;
	public PathAnimation () {
	}
	
	void Start () {
	
	}
	
	void Update () {
	if(GameOn.gameon)
	{
	Ani1.SetFloat("aniSpeed1",1);
	Ani2.SetFloat("aniSpeed2",1);
	}
	else
	{
	Ani1.SetFloat("aniSpeed1",0);
	Ani2.SetFloat("aniSpeed2",0);
	}
	}
}
