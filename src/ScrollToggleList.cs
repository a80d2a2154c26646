using System;
using System.Collections.Generic;
using UnityEngine;

namespace GM {
	// Pages shown one at a time; onFinished runs after the last one.
	public class ScrollToggleList : MonoBehaviour {
		public Action onFinished;

		private List<GameObject> items = new List<GameObject>();
		private int current;

		public void Add(List<GameObject> newItems) {
			items.AddRange(newItems.FindAll(item => !items.Contains(item)));
			Show(0);
		}

		// The next page (the next button's tap); after the last one, onFinished.
		public void Next() {
			if (current + 1 < items.Count) {
				Show(current + 1);
			} else if (onFinished != null) {
				onFinished();
			}
		}

		private void Show(int index) {
			current = index;
			for (int i = 0; i < items.Count; i++) {
				NGUITools.SetActive(items[i], i == index);
			}
		}
	}
}
