/*
 * Tells soundloop whether music should play by writing 1 during play and 2 otherwise into its
 * static destroysound1 each frame.
 */
using UnityEngine;
[System.Serializable]
public class soundchange : MonoBehaviour {
	private float soundnum;
	public soundchange () {
	soundnum=1;
	}
	
	void Start () {
	soundnum= 1;
	soundloop.destroysound1= soundnum;
	}
	
	void Update ()
	{
	soundloop.destroysound1= soundnum;
	if(GameOn.gameon)
	soundnum = 1;
	if(!GameOn.gameon)
	soundnum = 2;
	}
}
