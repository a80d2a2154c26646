using UnityEngine;

namespace CommonGui {
	// Counts a label's number from one value to another; seconds shows it as m:ss, format (if any) wraps it.
	public class TweenLabelText : UITweener {
		public int from;
		public int to;
		public bool seconds;
		public string format;

		protected override void OnUpdate(float factor, bool isFinished) {
			int value = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
			string text = seconds ? string.Format("{0:0}:{1:00}", value / 60, value % 60) : value.ToString();
			if (!string.IsNullOrEmpty(format)) {
				text = string.Format(format, text);
			}
			UILabel label = GetComponent<UILabel>();
			if (label != null) {
				label.text = text;
			}
		}

		public static TweenLabelText Begin(GameObject go, float duration, int to) {
			TweenLabelText comp = UITweener.Begin<TweenLabelText>(go, duration);
			comp.to = to;
			return comp;
		}
	}
}
