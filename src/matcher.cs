/*
 * A matcher wraps the value under test, unwrapping a selector to its game object. Each to… method
 * computes a boolean and passes it to holds. not flips negated and returns the same matcher for
 * chaining, so calling it twice cancels out.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

// From match, each matcher only answers whether it holds; from expect, one that does not
// hold also fails the running spec.
[Serializable]
public class matcher
{
	public object actual;
	public bool expecting;
	public bool negated;

	public matcher (object actual, bool expecting)
	{
		this.actual = actual is selector ? ((selector)actual).getGameObject() : actual;
		this.expecting = expecting;
	}

	public virtual matcher not ()
	{
		negated = !negated;
		return this;
	}

	public virtual bool holds (bool result, string what)
	{
		// A check fails when result equals negated: without not, a false result fails; after not,
		// a true one does. Comparing 1 with 2 gives "expected 1 to equal 2".
		if (result == negated && expecting)
		{
			throw new Exception("expected " + actual + (negated ? " not " : " ") + what);
		}
		return result != negated;
	}

	public virtual bool toEqual (object expected)
	{
		// Numbers compare by value, so expect(1).toEqual(1.0) holds.
		return holds(RuntimeServices.EqualityOperator(actual, expected), "to equal " + expected);
	}

	public virtual bool toBeTruthy ()
	{
		return holds(RuntimeServices.ToBool(actual), "to be truthy");
	}

	public virtual bool toBeFalsy ()
	{
		return holds(!RuntimeServices.ToBool(actual), "to be falsy");
	}

	public virtual bool toHavePosition (float x, float y, float z)
	{
		// Throws unless actual is a game object; coordinates must match exactly.
		Vector3 position = ((GameObject)actual).transform.position;
		return holds(position.x == x && position.y == y && position.z == z, "to have position " + x + ", " + y + ", " + z);
	}

	public virtual bool toBeVisible ()
	{
		return holds(((GameObject)actual).renderer.enabled, "to be visible");
	}

	public virtual bool toBeHidden ()
	{
		return holds(!((GameObject)actual).renderer.enabled, "to be hidden");
	}

	public virtual bool toPass ()
	{
		return holds(RuntimeServices.ToBool(actual), "to pass");
	}

	public virtual bool toFail ()
	{
		return holds(!RuntimeServices.ToBool(actual), "to fail");
	}
}
