using System;
using System.Collections.Generic;
using UnityEngine;

namespace GM {
	// Pages shown one at a time; onFinished runs after the last one.
	public class ScrollToggleList : MonoBehaviour {
		public Action onFinished;

		private List<GameObject> items = new List<GameObject>();

		public void Add(List<GameObject> newItems) {
			if (newItems != null) {
				items.AddRange(newItems);
			}
			for (int i = 0; i < items.Count; i++) {
				NGUITools.SetActive(items[i], i == 0);
			}
		}
	}
}
