using System;

// Marks a popup's field that its prefab must fill; the message says how.
[AttributeUsage(AttributeTargets.Field)]
public class RequiredAttribute : Attribute {
	public readonly string message;

	public RequiredAttribute() {
	}

	public RequiredAttribute(string message) {
		this.message = message;
	}
}
