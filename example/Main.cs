// Does the engine's part: starts the script, then presses a button when asked.
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static add_baner Launch()
	{
		// Both banners start inactive, because a new GameObject's activeSelf defaults to false.
		var script = new add_baner { baner_1 = new GameObject(), baner_2 = new GameObject() };
		// Start is non-public, so it is invoked by reflection as the engine would; a public Start
		// would not match these flags.
		typeof(add_baner).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
		return script;
	}

	/// <summary>
	/// baner_1 wins if both are active.
	/// </summary>
	public static string Shown(add_baner script) =>
		script.baner_1.activeSelf ? "baner_1" : script.baner_2.activeSelf ? "baner_2" : "no banner";

	public static void Main(string[] args)
	{
		var script = Launch();
		Console.WriteLine(Shown(script));
		// A non-numeric first argument makes int.Parse throw.
		if (args.Length > 0)
			script.baner_close(int.Parse(args[0]));
	}
}
