/*
 * Holds the run state that other scripts share through static fields: gameon while playing,
 * GameOver once the run ends, the score, and three colour channels that colorChange reads. Each
 * frame it refreshes the score texts. During play it rerolls the colours every 3 seconds. After
 * GameOver it shows the gameover object, keeps the best score in PlayerPrefs and reloads the scene
 * 3 seconds later.
 */
using UnityEngine;
[System.Serializable]
public class GameOn : MonoBehaviour {
	[System.NonSerialized]
	public static bool gameon;
	[System.NonSerialized]
	public static bool GameOver;
	[System.NonSerialized]
	public static float score;
	public GameObject gameover;
	public GameOn() {
	}
	private float tim;
	private float coltim;
	[System.NonSerialized]
	public static float col1 = 0.5f;
	[System.NonSerialized]
	public static float col2 = 0.5f;
	[System.NonSerialized]
	public static float col3 = 0.5f;
	void Start() {
	gameon = false;
	GameOver = false;
	score = 0;
	gameover.SetActive(false);
	
	}
	public GameObject scoretext;
	public GameObject highscoretext;
	void Update () {
	scoreupdate();
	if(gameon)
	{
		coltim+=1*Time.deltaTime;
		
		if(coltim>=3)
		{coltim=0;
			// Float bounds make Random.Range return 0.5 to 1.9 inclusive.
			col1 = Random.Range(0.5f, 1.9f);
				col2 = Random.Range(0.5f, 1.9f);
				col3 = Random.Range(0.5f, 1.9f);
				print(coltim);
		
		
		}
		
	
	}
if(GameOver)
{
tim +=1*Time.deltaTime;
gameover.SetActive(true);
// GetFloat gives 0 when no highscore is stored yet, so any positive score is saved on the first
// run.
if(PlayerPrefs.GetFloat("highscore")< score)
PlayerPrefs.SetFloat("highscore",score);
if(tim>3)
{
tim=0;
Application.LoadLevel(Application.loadedLevel);
}
}


}
	
	
	 public void scoreupdate()
	 {
	scoretext.GetComponent<TextMesh>().text = ""+score+" km";
	highscoretext.GetComponent<TextMesh>().text = ""+PlayerPrefs.GetFloat("highscore")+" km";
	if(gameon)
	score+=1*Time.deltaTime;
	
	 }
}
