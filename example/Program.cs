// The start: lays out the scene from src/ and plays a second for each typed line (see README).
using System;
using UnityEngine;

public static class Game {
	static GameObject  Put (string name, float x, float z, float radius){
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		// Only a positive radius gets a sphere collider, so the controller and the spinner, put
		// with 0, never take part in trigger contacts.
		if (radius > 0) o.collider = new Collider { gameObject = o, radius = radius };
		return o;
	}

	public static void  Layout (){
		var cont = Put("controller", 0, 0, 0).AddComponent<gameController>();
		var bacon = Put("bacon", 0, -597, 1);
		bacon.layer = 9;
		bacon.rigidbody = new Rigidbody();
		bacon.AddComponent<firer>().gameCont = cont;
		bacon.AddComponent<mousey>().gameCont = cont;
		var duck = Put("duck", -9, -604, 1);
		duck.rigidbody = new Rigidbody();
		duck.AddComponent<PlatformMover>();
		foreach (var (x, z) in new[] { (-40f, -600f), (-60f, -596f), (-80f, -592f) })
			Put("pocket", x, z, 3).AddComponent<DuckTarget>().gameCont = cont;
		Put("spinner", 20, -590, 0).AddComponent<rotator>();
	}

	public static void  Main (){
		// LoadLevel clears every object and then calls Application.layout, so a restart lays out
		// this same scene again.
		Application.layout = Layout;
		Layout();
		string line;
		while (Engine.playing && (line = Console.ReadLine()) != null){
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A line is skipped unless it holds two numbers, the mouse x and y, optionally
			// followed by the word click.
			if (w.Length < 2 || w.Length > 3 || !float.TryParse(w[0], out var x) || !float.TryParse(w[1], out var y) || (w.Length == 3 && w[2] != "click")) continue;
			Input.mousePosition = new Vector3(x, y, 0);
			// Frame clears released at its end, so a click counts only in the first frame of the
			// second.
			Input.released = w.Length == 3;
			// With deltaTime 0.02 one second rounds to 50 frames, fewer if Quit ends play.
			Engine.Play(1);
			foreach (var o in Engine.objects) Console.WriteLine(o.name + " " + o.transform.position + (o.name == "spinner" ? " turn " + o.transform.eulerAngles : ""));
			foreach (var d in GUI.drawn) Console.WriteLine(d);
		}
	}
}
