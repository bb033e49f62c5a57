// Replacement for the iTween tweening script, written from its callers: MoveTo and RotateTo with
// the keys that they pass. Each call adds a tween to the object that moves it in its Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, pingPong }
	public enum EaseType { linear }

	Hashtable args;
	bool rotate;
	Vector3 from, to;
	float elapsed, duration;

	/// <summary>Key, value, key, value...</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>To "x", "y", "z" (absent axes stay) at "speed" units a second; "looptype" pingPong
	/// goes back and forth for ever; "oncomplete" is sent to the object at the end.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	/// <summary>To the Euler angles "x", "y", "z" (absent axes stay), over one second.</summary>
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
	}

	float Get(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Start()
	{
		from = rotate ? transform.eulerAngles : transform.position;
		to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		duration = rotate ? 1f : (to - from).magnitude / Get("speed", 1f);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration > 0f ? elapsed / duration : 1f;
		bool pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
		t = pingPong ? 1f - Math.Abs(t % 2f - 1f) : Math.Min(t, 1f);
		Vector3 now = from + (to - from) * t;
		if (rotate) transform.eulerAngles = now; else transform.position = now;
		if (pingPong || t < 1f) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete")) gameObject.SendMessage((string)args["oncomplete"]);
	}
}
