/*
 * Captures console output while the example scene runs and while a spec set with two failing specs
 * runs. Checks the logged PASS and FAIL lines, the totals and the exit code.
 */
using System;
using System.IO;
using Xunit;

public class runs
{
	[Serializable]
	public class failing : gunpowder
	{
		public override void run ()
		{
			describe("a spec", new Action(delegate () {
				it("does not hold", new Action(delegate () { expect(1).toEqual(2); }));
				it("throws", new Action(delegate () { throw new InvalidOperationException("broken"); }));
				it("holds", new Action(delegate () { expect(1).not().toEqual(2); }));
			}));
		}
	}

	static string output (Action start)
	{
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		start();
		return writer.ToString();
	}

	[Fact]
	public void the_example_passes_every_spec ()
	{
		// Starting at 1 means the assertion below passes only if Main ran and returned 0.
		int code = 1;
		string log = output(() => code = scene.Main());
		Assert.Contains("PASS gunpowder resetting the scene a test finishes resets the objects", log);
		Assert.Contains("13 passed, 0 failed", log);
		Assert.Equal(0, code);
	}

	[Fact]
	public void failed_specs_are_counted_and_the_run_goes_on ()
	{
		string log = output(() => new failing().Start());
		Assert.Contains("FAIL a spec does not hold: expected 1 to equal 2", log);
		Assert.Contains("FAIL a spec throws: broken", log);
		Assert.Contains("PASS a spec holds", log);
		// The summary must be the final line, written after all three specs ran despite the
		// failures; only the negated spec holds.
		Assert.EndsWith("1 passed, 2 failed" + Environment.NewLine, log);
	}
}
