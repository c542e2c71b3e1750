using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in keeps its state in statics: each test starts it afresh and reads what it reports.
public abstract class Play {
	readonly StringWriter output = new StringWriter();

	protected Play() {
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Engine.Reset(1);
	}

	protected static string Level => Application.loadedLevelName;

	protected int Said(string what) => output.ToString().Split('\n').Count(line => line.EndsWith(" " + what));

	protected static void Load(string level) {
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
