// Stand-in for the iTween animation library: MoveTo slides the object to the given x over its time on
// the game clock; a punch ends where it began, and with no renderer its bounce is not shown.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float t, fromX;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void PunchScale(GameObject target, Hashtable args) { }

	public static void PunchRotation(GameObject target, Hashtable args) { }

	public static void MoveTo(GameObject target, Hashtable args) { target.AddComponent<iTween>().args = args; }

	static float F(object o) { return Convert.ToSingle(o); }

	void Start() { fromX = transform.position.x; }

	void Update()
	{
		t += Time.deltaTime;
		float p = Math.Clamp((t - F(args["delay"])) / F(args["time"]), 0f, 1f);
		transform.position = new Vector2(fromX + (F(args["x"]) - fromX) * p, transform.position.y);
		if (p >= 1f) Destroy(this);
	}
}
