// A plain stand-in for the Unity engine: only the members that src/ calls, and the frame loop
// (Engine). No renderer, no general physics: bodies move by their velocity, colliders are
// spheres, GUI records what it draws as text, Matrix4x4 keeps the scale alone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 zero;
	public static Vector3 operator + (Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator * (float f, Vector3 v){ return new Vector3(f * v.x, f * v.y, f * v.z); }
	public static Vector3  Lerp (Vector3 a, Vector3 b, float t){ return a + t * (b + -1 * a); }
	public override string  ToString (){ return $"({x:F2}, {y:F2}, {z:F2})"; }
}

public struct Quaternion { public static Quaternion identity; }

public record struct Matrix4x4 (Vector3 scale) {
	public static Matrix4x4  TRS (Vector3 position, Quaternion rotation, Vector3 scale){ return new Matrix4x4(scale); }
}

public record struct Rect (float x, float y, float width, float height);

public static class Time { public static float deltaTime = 0.02f; }

public static class Screen { public static int width = 800, height = 600; }

public static class Input {
	public static Vector3 mousePosition;
	public static bool released; // set by the host for the frame in which the button is let go
	public static bool  GetMouseButtonUp (int button){ return button == 0 && released; }
}

public static class GUI {
	public static Matrix4x4 matrix;
	public static List<string> drawn = new List<string>();
	public static void  Label (Rect rect, string text){ drawn.Add(text); }
	public static bool  Button (Rect r, string text){
		drawn.Add("[" + text + "]");
		// GUI y runs down from the top, mouse y up from the bottom.
		float x = Input.mousePosition.x / matrix.scale.x, y = (Screen.height - Input.mousePosition.y) / matrix.scale.y;
		return Input.released && x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height;
	}
}

public static class Application {
	public static int loadedLevel;
	public static Action layout; // the host's scene, laid out anew by LoadLevel
	public static void  Quit (){ Engine.playing = false; }
	/// <summary>
	/// The level argument is ignored and loadedLevel is never set, unlike Unity, where LoadLevel
	/// loads the scene at that index and updates loadedLevel.
	/// </summary>
	public static void  LoadLevel (int level){
		Engine.objects.Clear();
		Engine.invokes.Clear();
		layout();
	}
}

public class Transform {
	public Vector3 position, eulerAngles;
	public void  Rotate (float x, float y, float z){ eulerAngles = eulerAngles + new Vector3(x, y, z); }
}

public class Rigidbody {
	public Vector3 velocity;
	public void  AddForce (Vector3 force){ velocity = velocity + Time.deltaTime * force; } // mass 1
}

public class Collider {
	public GameObject gameObject;
	public float radius;
}

public class GameObject {
	public string name;
	public int layer;
	public Transform transform = new Transform();
	public Rigidbody rigidbody;
	public Collider collider;
	public List<MonoBehaviour> components = new List<MonoBehaviour>();
	public GameObject (string name){ this.name = name; Engine.objects.Add(this); }
	public T  AddComponent<T> () where T : MonoBehaviour, new(){
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	/// <summary>
	/// A name with no public method is skipped silently, and private methods are never found,
	/// unlike Unity, whose SendMessage also reaches non-public methods and by default logs an error
	/// when nothing receives it.
	/// </summary>
	public void  SendMessage (string name, params object[] args){ foreach (var c in components.ToArray()) c.Call(name, args); }
}

public class MonoBehaviour {
	public GameObject gameObject;
	public bool started;
	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	public void  Invoke (string name, float delay){ InvokeRepeating(name, delay, 0); }
	public void  InvokeRepeating (string name, float delay, float rate){ Engine.invokes.Add((this, name, Engine.time + delay, rate)); }
	/// <summary>
	/// The object leaves the list at once, unlike Unity, which defers Destroy until after the
	/// current frame's updates.
	/// </summary>
	public static void  Destroy (GameObject obj){ Engine.objects.Remove(obj); }
	// Messages are found by name, as the scripts declare them without override.
	public void  Call (string name, params object[] args){ GetType().GetMethod(name)?.Invoke(this, args); }
}

public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static List<(MonoBehaviour who, string name, float due, float rate)> invokes = new();
	public static float time;
	public static bool playing = true;
	static HashSet<(Collider, Collider)> touching = new();

	static void  Send (string name){ foreach (var o in objects.ToArray()) o.SendMessage(name); }

	public static void  Frame (){
		GUI.drawn.Clear();
		foreach (var c in objects.SelectMany(o => o.components).Where(c => !c.started).ToArray()){
			c.started = true;
			c.Call("Start");
		}
		Send("FixedUpdate");
		foreach (var o in objects.Where(o => o.rigidbody != null)) o.transform.position = o.transform.position + Time.deltaTime * o.rigidbody.velocity;
		var now = new HashSet<(Collider, Collider)>();
		var cs = objects.Select(o => o.collider).Where(c => c != null).ToArray();
		for (int i = 0; i < cs.Length; i++) for (int j = i + 1; j < cs.Length; j++){
			Vector3 d = cs[i].gameObject.transform.position + -1 * cs[j].gameObject.transform.position;
			float r = cs[i].radius + cs[j].radius;
			if (d.x * d.x + d.y * d.y + d.z * d.z >= r * r) continue;
			now.Add((cs[i], cs[j]));
			if (touching.Contains((cs[i], cs[j]))) continue;
			// Any overlap of two spheres sends OnTriggerEnter, unlike Unity, which needs a trigger
			// collider and a rigidbody in the pair.
			cs[i].gameObject.SendMessage("OnTriggerEnter", cs[j]);
			cs[j].gameObject.SendMessage("OnTriggerEnter", cs[i]);
		}
		touching = now;
		Send("Update");
		time += Time.deltaTime;
		for (int i = invokes.Count - 1; i >= 0; i--){
			var c = invokes[i];
			if (c.due > time) continue;
			if (c.rate > 0) invokes[i] = c with { due = c.due + c.rate }; else invokes.RemoveAt(i);
			c.who.Call(c.name);
		}
		Send("OnGUI");
		Input.released = false;
	}

	public static void  Play (float seconds){
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && playing; i++) Frame();
	}
}

}
