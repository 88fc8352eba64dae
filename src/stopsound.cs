using UnityEngine;
[System.Serializable]
public class stopsound : MonoBehaviour {
	public bool sound;
	public float vol;
	
	public GameObject bgtexture1;
	[System.NonSerialized]
	public static float soundCount;
	
	public stopsound() {}
	
	void Start () {
	vol= PlayerPrefs.GetFloat("vol");
	// This counts launches: the stored count goes up by one each time.
	soundCount+=1+PlayerPrefs.GetFloat("soundCount");
	PlayerPrefs.SetFloat("soundCount",soundCount);
		// On the first launch, sound starts muted with a volume of 0.
		if(soundCount<=1)
		{
	vol= 0;
	PlayerPrefs.SetFloat("vol",vol);
	}
	sound= vol>0;
	}
	
	void Update () {
	AudioListener.volume= vol;
	// The mute overlay shows at volume 0 and hides at volume 1; other values leave it as it is.
	if(vol==0)
	bgtexture1.renderer.enabled = true;
	else if(vol==1)
	bgtexture1.renderer.enabled = false;
	}
	void OnMouseDown()
	{
	// A click toggles the sound, saves the volume, and shows the overlay when muted.
	if(sound)
	{
	sound=false;
	vol=0;
	PlayerPrefs.SetFloat("vol",vol);
	PlayerPrefs.Save();
	bgtexture1.renderer.enabled = true;
	}
	else if(sound==false)
	{
	vol=1;
	sound=true;
	PlayerPrefs.SetFloat("vol",vol);
	PlayerPrefs.Save();
	bgtexture1.renderer.enabled = false;
	}
	}
	void OnMouseUp()
	{
	}
}
