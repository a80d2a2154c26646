using UnityEngine;

// One item of the mailbox list; a tap on it accepts that item. A row starts selected for the popup's accept button.
public class MailBoxButton : MonoBehaviour {
	public bool Selected { get; set; } = true;

	private MailboxItem item;

	public void SetItem(MailboxItem item) {
		this.item = item;
	}

	public MailboxItem GetMailboxItem() {
		return item;
	}

	private void OnClick() {
		GetComponentInParent<MailBoxPopup>().AcceptSingle(this);
	}

	// Places the button as the index-th row of the list, paddingY apart.
	public void SetPosition(int index, int paddingY) {
		transform.localPosition = new Vector3(0f, -index * paddingY, 0f);
	}
}
