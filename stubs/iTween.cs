// Stand-in for the iTween tweening library: MoveTo, ScaleTo and FadeTo as a component on the
// tweened object that waits "delay" seconds of game time, moves linearly for "time" seconds (the
// ease type is not applied) and ends on the target values, then sends "onComplete".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuint, easeOutElastic, easeInOutQuart }

	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, "fade", args);

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	// Only the axes given move; a fade keeps its alpha in x.
	Vector3 Value
	{
		get => kind == "move" ? transform.position : kind == "scale" ? transform.localScale : new Vector3(guiTexture.color.a, 0, 0);
		set
		{
			if (kind == "move")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
			{
				var color = guiTexture.color;
				color.a = value.x;
				guiTexture.color = color;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			from = Value;
			begun = true;
		}
		var to = kind == "fade" ? new Vector3(Get("alpha", from.x), 0, 0) : new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Value = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		if (t < 1)
			return;
		gameObject.components.Remove(this);
		if (args["onComplete"] is string message)
			(args["onCompleteTarget"] as GameObject ?? gameObject).SendMessage(message);
	}
}
