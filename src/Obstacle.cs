/*
 * Removes the obstacle when it reaches the object named wall. It ends the run when it touches the
 * object named hit and spawns a blast prefab loaded from Resources.
 */
using UnityEngine;
[System.Serializable]
public class Obstacle : MonoBehaviour {

	private float tim;
	public Obstacle() {
	}
	
	void Start () {
	}
	
	void Update () {
	if(GameOn.gameon)
{
}

}
	void OnTriggerEnter(Collider col) {

	if(col.gameObject.name=="wall")
	Destroy(this.gameObject);
	if(col.gameObject.name=="hit")
	{
	
	GameObject blast= (GameObject)Resources.Load("Prefs/blast", typeof(GameObject));
	Instantiate (blast, transform.position, transform.rotation);
	// Disabling the collider stops further triggers from repeating the blast.
	collider.enabled = false;
	GameOn.gameon=false;
	GameOn.GameOver=true;
	}
	}
}
