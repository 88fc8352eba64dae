/*
 * Rotates the player around its x axis from keyboard input and device tilt while playing. It ends
 * the run once the static die flag is raised.
 */
using UnityEngine;
[System.Serializable]
public class Player : MonoBehaviour {
 [System.NonSerialized]
 public static bool die=false;
	public Player () {
	}
	
	void Start () {
	die=false;
	
	
	}
	
	void Update () {
	if(GameOn.gameon)
	{
	keybord();
	Tilt();
	if(die)
	{
	GameObject blast= (GameObject)Resources.Load("Prefs/blast", typeof(GameObject));
	Instantiate (blast, transform.position, transform.rotation);
	Debug.Log("dead");
	GameOn.gameon=false;
	GameOn.GameOver=true;
	
	// Clearing die makes the blast and game over happen once per raise.
	die =false;
	}
	}


}
 public void keybord()
	{
	float t = Input.GetAxis("Horizontal")*150*Time.deltaTime;	
	transform.Rotate(t,0,0);
	}
public void Tilt()
{
		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		// Normalizing caps tilt speed: x of 0.5 becomes 1, giving 95 degrees per second, while x
		// of 0.05 (square 0.0025) stays as is, giving 4.75.
		if (dir.sqrMagnitude > 0.003f) dir.Normalize();
		dir *= Time.deltaTime;
		transform.Rotate(dir*95);
}
void OnTriggerEnter(Collider col) {

}

}
