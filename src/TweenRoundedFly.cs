using UnityEngine;

// Flies the object from one local position to another along an arc.
public class TweenRoundedFly : UITweener {
	public Vector3 from;
	public Vector3 to;
	// Bends the arc the other way.
	public bool clockwise;

	// Sideways bulge of the arc, as a part of the distance.
	private const float Roundness = 0.3f;

	protected override void OnUpdate(float factor, bool isFinished) {
		Vector3 line = to - from;
		Vector3 side = new Vector3(-line.y, line.x, 0f) * (clockwise ? -Roundness : Roundness);
		transform.localPosition = Vector3.Lerp(from, to, factor) + side * Mathf.Sin(factor * Mathf.PI);
	}

	public static TweenRoundedFly Begin(GameObject go, float duration, Vector3 to, bool clockwise) {
		TweenRoundedFly comp = UITweener.Begin<TweenRoundedFly>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = to;
		comp.clockwise = clockwise;
		return comp;
	}
}
