/*
 * Flag component; IxtyPlugin sets preserveAcrossScenes on the object it creates.
 */
using UnityEngine;

public class IxtySettings : MonoBehaviour {
	public bool preserveAcrossScenes;
}
