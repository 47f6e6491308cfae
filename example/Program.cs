// Unity's part, as a scene would do it: creates the scripts, calls their Start, hands typed button names to onClick.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program {
	static Dictionary<string, MonoBehaviour> buttons=new Dictionary<string, MonoBehaviour> {
		{"switch", new SwitchAccountButtonScript()}, {"fb", new SwitchFacebookScript()}, {"google", new SwitchGoogleGamesScript()}
	};

	/// <summary>
	/// Runs AppBehaviourScript's Start before any button's Start; each call reuses the same static
	/// button instances.
	/// </summary>
	public static void start() {
		send(new AppBehaviourScript(), "Start");
		foreach (MonoBehaviour button in buttons.Values) {
			send(button, "Start");
		}
	}

	public static void click(string name) {
		if (buttons.ContainsKey(name)) {
			send(buttons[name], "onClick");
		} else {
			// An unknown name calls nothing and only prints the names that are known.
			Console.WriteLine(string.Join(" ", buttons.Keys));
		}
	}

	// Unity calls a script's methods by name, private or not
	static void send(MonoBehaviour script, string methodName) {
		// GetMethod gives null when the method is missing, so every script here must define Start
		// and onClick.
		script.GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).Invoke(script, null);
	}

	static void Main() {
		start();
		string line;
		while (null!=(line=Console.ReadLine())) {
			click(line.Trim());
		}
	}
}
