/*
 * Toggles the stored volume between 0 and 1 on click, applies it to AudioListener each frame and
 * shows it through the material alpha. A launch counter in PlayerPrefs forces the volume to 1 on
 * the first launch.
 */
using UnityEngine;
[System.Serializable]
public class soundcontrol : MonoBehaviour {
	public bool soundon;
	public float vol;
		[System.NonSerialized]
	public static float startsound;
	public soundcontrol () {
	
	}
	
	void Start () {
	soundon = PlayerPrefs.GetFloat("volumeintt")>0;
	// A stored count of 0 on the first launch becomes 1, so the block below runs only then; later
	// launches read 2, 3 and so on.
	startsound= 1+PlayerPrefs.GetFloat("startsound");
	PlayerPrefs.SetFloat("startsound",startsound);
	PlayerPrefs.Save();
	if(startsound<=1)
	{
	vol = 1;
	soundon = true;
	PlayerPrefs.SetFloat("volumeintt",vol);
	PlayerPrefs.Save();
	AudioListener.volume = vol;
	}
	}
	
	void Update () {
	AudioListener.volume=PlayerPrefs.GetFloat("volumeintt");
	Color colour=renderer.material.color;
	// Alpha is the volume plus 0.2, which gives 0.2 when muted and 1.2 when on.
	float a = PlayerPrefs.GetFloat("volumeintt")+0.2f;
	colour.a=a;
	renderer.material.color=colour;
	}
	
	void OnMouseDown()
	{
	if(soundon)
	{
	vol = 0;
	PlayerPrefs.SetFloat("volumeintt",vol);
	PlayerPrefs.Save();
	
	soundon=false;
	
	
	}
	else if(soundon==false)
	{
	vol = 1;
	PlayerPrefs.SetFloat("volumeintt",vol);
	PlayerPrefs.Save();
	
	soundon=true;

	}
	}
}
