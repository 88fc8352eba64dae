/*
 * Each frame tints this object's material with the three shared colour channels from GameOn, fully
 * opaque.
 */
using UnityEngine;
[System.Serializable]
public class colorChange : MonoBehaviour {

	public colorChange () {
	}
	
	void Start () {
	}
	
	void Update () {

renderer.material.color= new Color(GameOn.col1,GameOn.col2,GameOn.col3,1);
	
	}
}
