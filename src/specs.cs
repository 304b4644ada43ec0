/*
 * Specs that test the gunpowder test framework with itself. run builds a tree of nested describe,
 * context and it blocks, and each body is passed as an Action delegate. The blocks cover the name
 * selector, the moveTo action, each matcher and scene resetting. Matcher tests wrap a matcher in
 * match(...) and then assert toPass or toFail on its outcome, so both the success and the failure
 * path are checked. The scene needs objects named box and ball, and the locals declared in run are
 * captured and shared by the closures.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class specs : gunpowder
{
	public specs ()
	{
	}

	public override void run ()
	{
		// Captured by the delegates below; _boxPosition and _ballPosition carry values from the
		// context body into a later test.
		Vector3 _vector;
		bool _isVisible;
		Vector3 _boxPosition;
		Vector3 _ballPosition;
		describe("gunpowder", new Action(delegate () {
			{
				describe("selector", new Action(delegate () {
					{
						it("can find the game object", new Action(delegate () {
							{
								// Compares the selector's result with a direct GameObject.Find
								// lookup of the same name.
								expect(_("box")).toEqual(GameObject.Find("box"));
							}
						}));
						describe("actions", new Action(delegate () {
							{
								describe("moveTo", new Action(delegate () {
									{
										it("moves the object to the correct location", new Action(delegate () {
											{
												_("ball").moveTo(0, 3, 2);
												// Each axis is checked on its own after moveTo(0, 3,
												// 2), so x must be 0, y must be 3 and z must be 2.
												expect(((GameObject)_("ball").getGameObject()).transform.position.x).toEqual(0);
												expect(((GameObject)_("ball").getGameObject()).transform.position.y).toEqual(3);
												expect(((GameObject)_("ball").getGameObject()).transform.position.z).toEqual(2);
											}
										}));
									}
								}));
							}
						}));
					}
				}));
				describe("matchers", new Action(delegate () {
					{
						describe("toBeTruthy", new Action(delegate () {
							{
								it("is true", new Action(delegate () {
									{
										expect(match(true).toBeTruthy()).toPass();
										expect(match(false).toBeTruthy()).toFail();
									}
								}));
							}
						}));
						describe("toBeFalsy", new Action(delegate () {
							{
								it("is false", new Action(delegate () {
									{
										expect(match(false).toBeFalsy()).toPass();
										expect(match(true).toBeFalsy()).toFail();
									}
								}));
							}
						}));
						describe("toEqual", new Action(delegate () {
							{
								it("equals", new Action(delegate () {
									{
										expect(match(1).toEqual(1)).toPass();
										expect(match(1).toEqual(3)).toFail();
									}
								}));
							}
						}));
						describe("not", new Action(delegate () {
							{
								it("does not equal", new Action(delegate () {
									{
										expect(match(3).not().toEqual(1)).toPass();
										expect(match(1).not().toEqual(1)).toFail();
									}
								}));
							}
						}));
						describe("toHavePosition", new Action(delegate () {
							{
								it("has the correct position", new Action(delegate () {
									{
										_vector = new Vector3(1, 2, 3);
										((GameObject)_("box").getGameObject()).transform.position = _vector;
										// The box is first placed at (1, 2, 3), so the same
										// coordinates pass and the reversed (3, 2, 1) fail.
										expect(match(_("box")).toHavePosition(1, 2, 3)).toPass();
										expect(match(_("box")).toHavePosition(3, 2, 1)).toFail();
									}
								}));
							}
						}));
						describe("toBeVisible", new Action(delegate () {
							{
								it("is visible", new Action(delegate () {
									{
										// Visibility is driven through the renderer's enabled
										// flag, which is set before the matcher runs.
										_isVisible = true;
										((GameObject)_("ball").getGameObject()).renderer.enabled = _isVisible;
										expect(match(_("ball")).toBeVisible()).toPass();
									}
								}));
								it("is not visible", new Action(delegate () {
									{
										_isVisible = false;
										((GameObject)_("ball").getGameObject()).renderer.enabled = _isVisible;
										expect(match(_("ball")).toBeVisible()).toFail();
									}
								}));
							}
						}));
						describe("toBeHidden", new Action(delegate () {
							{
								it("is hidden", new Action(delegate () {
									{
										_isVisible = false;
										((GameObject)_("box").getGameObject()).renderer.enabled = _isVisible;
										expect(match(_("box")).toBeHidden()).toPass();
									}
								}));
								it("is not hidden", new Action(delegate () {
									{
										_isVisible = true;
										((GameObject)_("box").getGameObject()).renderer.enabled = _isVisible;
										expect(match(_("box")).toBeHidden()).toFail();
									}
								}));
							}
						}));
					}
				}));
				describe("resetting the scene", new Action(delegate () {
					{
						context("a test finishes", new Action(delegate () {
							{
								// Positions are read in the context body rather than inside a
								// test, which gives a baseline for the reset check below.
								_boxPosition = ((GameObject)_("box").getGameObject()).transform.position;
								_ballPosition = ((GameObject)_("ball").getGameObject()).transform.position;
								it("moves the objects", new Action(delegate () {
									{
										_("box").moveTo(5, 5, 5);
										_("ball").moveTo(3, 3, 3);
									}
								}));
								// Passes only if the moves made by the previous test are undone
								// before this one runs, so it depends on the two tests running in
								// this order.
								it("resets the objects", new Action(delegate () {
									{
										expect(_("box")).toHavePosition(_boxPosition.x, _boxPosition.y, _boxPosition.z);
										expect(_("ball")).toHavePosition(_ballPosition.x, _ballPosition.y, _ballPosition.z);
									}
								}));
							}
						}));
					}
				}));
			}
		}));
	}

	public override void Main ()
	{
	}
}
