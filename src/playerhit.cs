/*
 * Sets the static Player.die flag when this trigger touches a spawned block clone or an
 * obstacle-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class playerhit : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	
	public virtual void Update ()
	{
	}
	
	
	public virtual void  OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "block(Clone)")
			Player.die = true;
		
		if (col.gameObject.tag == "obstacle")
		{
			Player.die = true;
			// Only obstacle hits turn this collider off, ending later trigger contacts.
			this.collider.enabled = false;
		}
	}
	
	
}
