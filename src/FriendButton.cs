using UnityEngine;

namespace CommonGui {
	// One friend in a list (name, photo, score).
	public class FriendButton : MonoBehaviour {
		protected FriendInfo friendInfo;

		public void SetFriendInfo(FriendInfo friendInfo) {
			this.friendInfo = friendInfo;
		}
	}
}
