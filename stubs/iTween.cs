// Small working replacement for the iTween tween library, which no registry here serves: Hash, MoveTo
// and FadeTo as the scripts call them, with the easeOutExpo (the default) and easeInExpo curves.
// Each tween is a component on its target that removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	bool fade, begun;
	float start;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves the axes named "x", "y" and "z" of the position.
	public static void MoveTo(GameObject target, Hashtable args) {
		Add(target, args, false);
	}

	// Fades the alpha of the target's GUITexture to "alpha".
	public static void FadeTo(GameObject target, Hashtable args) {
		Add(target, args, true);
	}

	static void Add(GameObject target, Hashtable args, bool fade) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = fade;
		tween.start = Time.time + Get(args, "delay", 0);
	}

	static float Get(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	float Eased(string key, float value, float t) {
		if (!args.ContainsKey(key))
			return value;
		float e = t >= 1 ? 1 : "easeInExpo".Equals(args["easetype"]) ? (float)Math.Pow(2, 10 * (t - 1)) : 1 - (float)Math.Pow(2, -10 * t);
		return value * (1 - e) + Get(args, key, value) * e;
	}

	void Update() {
		if (Time.time < start)
			return;
		if (!begun) {
			begun = true;
			from = transform.position;
			fromAlpha = fade ? guiTexture.color.a : 0;
		}
		float time = Get(args, "time", 1), t = time > 0 ? (Time.time - start) / time : 1;
		if (fade) {
			Color color = guiTexture.color;
			color.a = Eased("alpha", fromAlpha, t);
			guiTexture.color = color;
		} else
			transform.position = new Vector3(Eased("x", from.x, t), Eased("y", from.y, t), Eased("z", from.z, t));
		if (t < 1)
			return;
		Destroy(this);
		if (args["oncomplete"] is string message)
			gameObject.SendMessage(message);
	}
}
