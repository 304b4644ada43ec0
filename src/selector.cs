/*
 * Wraps the game object that _ found by name, so a spec can move it or hand it to a matcher.
 */
using System;
using UnityEngine;

[Serializable]
public class selector
{
	public GameObject gameObject;

	public selector (GameObject gameObject)
	{
		this.gameObject = gameObject;
	}

	public virtual object getGameObject ()
	{
		return gameObject;
	}

	public virtual void moveTo (float x, float y, float z)
	{
		gameObject.transform.position = new Vector3(x, y, z);
	}
}
