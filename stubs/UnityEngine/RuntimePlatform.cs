// Stand-in for UnityEngine.RuntimePlatform (Unity engine): the platform the player runs on, with Unity's numeric values.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		Android = 11,
		[Obsolete("Windows Phone 8 was removed in 5.3")]
		WP8Player = 21,
	}
}
