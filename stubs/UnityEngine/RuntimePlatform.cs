// Stand-in for UnityEngine.RuntimePlatform (Unity engine): the platform the player runs on, with Unity's numeric values.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16,
		WebGLPlayer = 17,
		[Obsolete("Windows Phone 8 was removed in 5.3")]
		WP8Player = 21,
	}
}
