// Stand-in for UnityEngine.SceneManagement.SceneManager (Unity engine): scene loading. The stand-in has no scenes; the type only
// makes the namespace exist for `using UnityEngine.SceneManagement;`.
namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
	}
}
