// Stand-in for UnityEngine.WaitForSeconds (Unity engine): a coroutine waits until Time.time reaches the yield time + seconds.
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
