/*
 * Subclasses override run to call describe, context and it; these only record each spec body under
 * the space-joined names of its enclosing blocks. Start then calls run and executes the recorded
 * specs in order. It saves every game object's position before each spec and restores them
 * afterward, so moves made by one spec don't leak into the next. Any exception counts as a failure
 * and the run continues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class gunpowder : MonoBehaviour
{
	public int passed;
	public int failed;
	string names = "";
	List<KeyValuePair<string, Action>> its = new List<KeyValuePair<string, Action>>();

	// Only declares the specs; Start runs them.
	public virtual void run ()
	{
	}

	public virtual void Main ()
	{
	}

	public virtual void Start ()
	{
		run();
		foreach (KeyValuePair<string, Action> spec in its)
		{
			GameObject[] scene = FindObjectsOfType<GameObject>();
			Vector3[] positions = Array.ConvertAll(scene, o => o.transform.position);
			try
			{
				spec.Value();
				Debug.Log("PASS " + spec.Key);
				passed++;
			}
			catch (Exception e)
			{
				Debug.Log("FAIL " + spec.Key + ": " + e.Message);
				failed++;
			}
			for (int i = 0; i < scene.Length; i++)
			{
				scene[i].transform.position = positions[i];
			}
		}
		Debug.Log(passed + " passed, " + failed + " failed");
	}

	public virtual void describe (string name, Action body)
	{
		// Restoring outer after body keeps sibling blocks separate; describe("a") holding
		// describe("b") and it("c") records "a b c".
		string outer = names;
		names = outer + name + " ";
		body();
		names = outer;
	}

	public virtual void context (string name, Action body)
	{
		describe(name, body);
	}

	public virtual void it (string name, Action body)
	{
		its.Add(new KeyValuePair<string, Action>(names + name, body));
	}

	public virtual selector _ (string name)
	{
		return new selector(GameObject.Find(name));
	}

	public virtual matcher match (object actual)
	{
		return new matcher(actual, false);
	}

	public virtual matcher expect (object actual)
	{
		return new matcher(actual, true);
	}
}
