/*
 * Spawns one obstacle at this object's position every timlimit seconds of play and spins roll to a
 * new random angle after each spawn. The prefab is chosen from the shared wave.number: waves 0 to
 * 3 use the matching Obstacle entry, and later waves use a random one. The timer only runs while
 * GameOn.gameon is set.
 */
using UnityEngine;
[System.Serializable]
public class CreateObstacle : MonoBehaviour {
	private float tim;
	private float nextType;
	public float timlimit;
	public float lim1;
	public float lim2;
	public CreateObstacle() {
		timlimit = 5;
		lim2 = 1;
	}
	public GameObject roll;
	void Start () {
	roll.transform.Rotate(Random.Range(0, 359),0,0);
	}
	public GameObject[] Obstacle;
	void Update () {
	if(GameOn.gameon)
	{
	tim+=1*Time.deltaTime;
	print("wave: "+wave.number);
	if(tim>timlimit)
	{
		if(wave.number==0)
		Instantiate (Obstacle[0], transform.position, transform.rotation);
		if(wave.number==1)
		Instantiate (Obstacle[1], transform.position, transform.rotation);
		if(wave.number==2)
		Instantiate (Obstacle[2], transform.position, transform.rotation);
		if(wave.number==3)
		Instantiate (Obstacle[3], transform.position, transform.rotation);
		if(wave.number>=4)
		{
		// nextType is drawn after the spawn, so the first spawn from wave 4 on uses index 0; int
		// bounds make Random.Range return 0 to 3.
		Instantiate (Obstacle[(int)nextType], transform.position, transform.rotation);
		nextType=Random.Range(0,4);
		}
		tim=0;
		roll.transform.Rotate(Random.Range(0, 359),0,0);
	}
	}
	}
}
