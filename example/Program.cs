// Does the engine's part for the command line: makes the objects that src/ looks up, takes each
// argument in order as a script to add, a value to set or a frame of input, and prints what changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	public static GameObject gui;

	public static int Main (string[] args)
	{
		Setup ();
		var before = State ();
		foreach (var arg in args) {
			Console.WriteLine ("> " + arg);
			int seen = Host.log.Count;
			try {
				Run (arg);
			} catch (Exception e) {
				Console.WriteLine ("  error: " + (e.InnerException ?? e).Message);
				return 1;
			}
			var after = State ();
			foreach (var line in Host.log.Skip (seen)) Console.WriteLine ("  " + line);
			foreach (var line in before.Except (after)) Console.WriteLine ("  - " + line.Replace ("\n", "\\n"));
			foreach (var line in after.Except (before)) Console.WriteLine ("  + " + line.Replace ("\n", "\\n"));
			before = after;
		}
		return 0;
	}

	public static void Setup ()
	{
		Host.Reset ();
		new GameObject ("Text_status").AddComponent (typeof(GUIText));
		new GameObject ("Plane").AddComponent (typeof(Renderer));
		new GameObject ("KillerBean");
		new GameObject ("mobile_setup");
		new GameObject ("MogaControllerManager").AddComponent (typeof(Moga_ControllerManager));
		new GameObject ("MogaInput").AddComponent (typeof(Moga_Input));
		gui = new GameObject ("GUI_buttons");
		gui.AddComponent (typeof(GUIText));
	}

	public static void Run (string arg)
	{
		string[] pair = arg.Split ('=', 2);
		string value = pair.Length > 1 ? pair [1] : null;
		switch (pair [0]) {
		case "key":
			Host.Frame (null, Enum.Parse<KeyCode> (value));
			break;
		case "click":
			Host.Frame (value);
			break;
		case "send":
			// As the UI kit's button sends OnClick, then the frame it happens in.
			gui.SendMessage (value);
			Host.Frame (null);
			break;
		case "wait":
			for (int end = Host.time + (int)(float.Parse (value) * 1000); Host.time < end;) Host.Frame (null);
			break;
		default:
			if (value == null) AddScript (pair [0]); else Set (pair [0], value);
			break;
		}
	}

	// Adds the script to GUI_buttons, its GameObject fields set to the objects of their names.
	static void AddScript (string name)
	{
		var script = gui.AddComponent (typeof(Stuff).Assembly.GetType (name, true));
		foreach (var field in script.GetType ().GetFields ().Where (f => f.FieldType == typeof(GameObject)))
			field.SetValue (script, GameObject.Find (field.Name) ?? new GameObject (field.Name));
	}

	// Type.member=value or Type.member[i]=value, on Stuff, Screen or a script already added.
	static void Set (string target, string value)
	{
		var match = Regex.Match (target, @"^(\w+)\.(\w+)(?:\[(\d+)\])?$");
		if (!match.Success) throw new ArgumentException ("not a script, an input or Type.member=value: " + target);
		var type = typeof(Stuff).Assembly.GetType (match.Groups [1].Value) ?? typeof(Screen).Assembly.GetType ("UnityEngine." + match.Groups [1].Value);
		var field = type?.GetField (match.Groups [2].Value) ?? throw new ArgumentException ("no such member: " + target);
		object owner = field.IsStatic ? null : gui.GetComponent (type) ?? throw new ArgumentException ("add " + type.Name + " first");
		if (match.Groups [3].Success) {
			var array = (Array)field.GetValue (owner);
			array.SetValue (Convert.ChangeType (value, array.GetType ().GetElementType ()), int.Parse (match.Groups [3].Value));
		} else {
			field.SetValue (owner, field.FieldType == typeof(string[]) ? value.Split (',') : Convert.ChangeType (value, field.FieldType));
		}
	}

	// What the player sees and the game holds: boxes and buttons drawn, objects, texts, colors,
	// switched-off scripts and Stuff.
	public static List<string> State ()
	{
		var lines = new List<string> (Host.drawn);
		foreach (var o in Host.scene) {
			var p = o.transform.position;
			lines.Add ("object " + o.name + (o.activeSelf ? "" : " (off)") + " at (" + p.x + ", " + p.y + ", " + p.z + ")");
			foreach (var c in o.components) {
				if (c is GUIText) lines.Add (o.name + " text \"" + ((GUIText)c).text + "\"");
				if (c is Renderer) {
					var color = ((Renderer)c).material.color;
					lines.Add (o.name + " color (" + color.r + ", " + color.g + ", " + color.b + ", " + color.a + ")");
				}
				if (c is Behaviour && !((Behaviour)c).enabled) lines.Add (o.name + "." + c.GetType ().Name + " off");
			}
		}
		foreach (var field in typeof(Stuff).GetFields ()) {
			var v = field.GetValue (null);
			lines.Add ("Stuff." + field.Name + " = " + (v is Array ? "[" + string.Join (", ", ((IEnumerable)v).Cast<object> ()) + "]" : v));
		}
		return lines;
	}
}
