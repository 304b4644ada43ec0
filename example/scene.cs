// The example plays the host's part, as Unity would: it builds the scene that the specs name
// and starts the specs component. It exits 0 when every spec passed and 1 otherwise.
using UnityEngine;

public class scene
{
	public static int Main ()
	{
		new GameObject("box").transform.position = new Vector3(1, 1, 1);
		new GameObject("ball").transform.position = new Vector3(-2, 0, 4);
		specs component = new specs();
		component.Start();
		return component.failed == 0 ? 0 : 1;
	}
}
