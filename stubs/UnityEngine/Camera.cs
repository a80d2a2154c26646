// Stand-in for UnityEngine.Camera (Unity engine): an orthographic view centred on its transform's position, covering the whole screen.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		// The first enabled camera of an active object (the stand-in has no tags, so no "MainCamera" tag is checked).
		public static Camera main {
			get {
				foreach (var c in FindObjectsOfType<Camera>()) if (c.enabled) return c;
				return null;
			}
		}

		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float aspect => (float)Screen.width / Screen.height;

		float HalfHeight => orthographicSize;
		float HalfWidth => orthographicSize * aspect;

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x * 2f - 1f) * HalfWidth, c.y + (position.y * 2f - 1f) * HalfHeight, c.z + position.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / HalfWidth * 0.5f + 0.5f, (position.y - c.y) / HalfHeight * 0.5f + 0.5f, position.z - c.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position) => new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);

		public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);

		public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), Vector3.forward);
	}
}
