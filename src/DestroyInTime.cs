using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyInTime : MonoBehaviour
{
    /// <summary>
    /// Seconds of scaled time the object stays active after each activation.
    /// </summary>
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Timer());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private IEnumerator Timer()
    {
        // WaitForSeconds uses scaled time, so a zero timeScale holds off destruction indefinitely.
        yield return new WaitForSeconds(delay);
        Destroy(transform.gameObject);
    }
}
