// The start: plays the engine's part on the stand-in, from "Main Menu", with one command a line
// from standard input until it ends or "quit". See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main () {
		// Number parsing uses the invariant culture, so "mouse 400.5 300" reads the dot as the
		// decimal point on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// Scenes must be registered before the first load, or LoadLevel finds no "Main Menu" and
		// only logs an error.
		Scenes.Register();
		// Set before the load, so the load's own log line is printed too.
		Engine.echo = Console.WriteLine;
		Application.LoadLevel("Main Menu");
		string line;
		// ReadLine gives null at the end of input, which ends the run as "quit" does.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Run(line.Trim());
			} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
				// A missing word (IndexOutOfRange), a bad number (Format) or an unknown name or
				// command (Argument) is printed, and the next line is read; any other exception
				// ends Main.
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Run (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The line after the command word is kept whole, so names with spaces work: "load Main
		// Menu" gives "Main Menu". This relies on the line having no leading space, as Main trims
		// it.
		string rest = w.Length > 0 ? line.Substring(w[0].Length).Trim() : "";
		switch (w.Length > 0 ? w[0] : "") {
		case "": break;
		case "load": Application.LoadLevel(rest); break;
		case "frames": Engine.Frames(int.Parse(w[1])); break;
		// The key is down on the first of the n frames and held through all of them. The release
		// comes after them, so GetKeyUp shows on the first frame of the next frames command.
		case "hold": Engine.Hold(w[1]); Engine.Frames(int.Parse(w[2])); Engine.Release(w[1]); break;
		// Held and released before the one frame, so in it GetKeyDown and GetKeyUp are true but
		// GetKey is false.
		case "press": Engine.Hold(w[1]); Engine.Release(w[1]); Engine.Frames(1); break;
		case "mouse": Engine.Mouse(float.Parse(w[1]), float.Parse(w[2])); break;
		case "hover": Engine.Send(Named(rest), "OnMouseEnter"); break;
		case "leave": Engine.Send(Named(rest), "OnMouseExit"); break;
		case "click": Click(Named(rest)); break;
		// The optional fourth word goes in as a float argument; a method with no parameters is
		// called without it.
		case "call": Engine.Send(Named(w[1]), w[2], w.Length > 3 ? float.Parse(w[3]) : null); break;
		case "touch": Engine.Touch(Named(w[1]), Named(w[2])); break;
		case "show": Show(Named(rest)); break;
		case "prefs": foreach (var p in Engine.prefs) Console.WriteLine(p.Key + " = " + p.Value); break;
		default: throw new ArgumentException("no command " + w[0]);
		}
	}

	public static GameObject Named (string name) {
		// Looks through the whole scene list, inactive objects too, unlike GameObject.Find, and
		// takes the first match.
		GameObject go = Engine.objects.Find(o => o.name == name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	public static void Click (GameObject go) {
		Engine.Send(go, "OnMouseDown");
		Engine.Send(go, "OnMouseUp");
		Engine.Send(go, "OnMouseUpAsButton");
	}

	// Whether it is active, then the numbers, flags, texts, vectors and names in its parts.
	static void Show (GameObject go) {
		Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive"));
		// Walks each part's type up its bases and stops at the engine's base classes, so their
		// members are not listed.
		foreach (Component c in go.GetComponents<Component>())
			for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MemberInfo m in t.GetMembers(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					FieldInfo f = m as FieldInfo;
					PropertyInfo p = m as PropertyInfo;
					Type type = f != null ? f.FieldType : p != null && p.GetIndexParameters().Length == 0 ? p.PropertyType : null;
					// Skips indexers, types Shown rejects, and names containing '<', so an
					// auto-property is listed once under its own name.
					if (type == null || m.Name.Contains('<') || !Shown(type.IsArray ? type.GetElementType() : type)) continue;
					// A getter that throws is left out.
					try {
						object v = f != null ? f.GetValue(c) : p.GetValue(c);
						// Arrays are joined, so carMeshObjs shows as "Car1, Car2, Car3".
						Console.WriteLine("  " + t.Name + "." + m.Name + " = " + (v is Array a ? string.Join(", ", a.Cast<object>()) : v));
					} catch (TargetInvocationException) {
					}
				}
	}

	static bool Shown (Type type) {
		// UnityEngine.Object covers objects, parts, sprites and clips, which print by name.
		return type.IsPrimitive || type == typeof(string) || type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color) || typeof(UnityEngine.Object).IsAssignableFrom(type);
	}
}
