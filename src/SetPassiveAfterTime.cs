using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SetPassiveAfterTime : MonoBehaviour
{

    public float delay = 1;
    private bool timerInMotion;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void FixedUpdate()
    {
        if(transform.gameObject.active && !timerInMotion)
        {
            // Set before starting so later physics steps don't stack extra timers.
            timerInMotion = true;
            StartCoroutine(Timer());
        }
    }

    // Deactivation stops the timer's coroutine, so the next activation starts it anew.
    private void OnDisable()
    {
        timerInMotion = false;
    }

    private IEnumerator Timer()
    {
        yield return new WaitForSeconds(delay);
        timerInMotion = false;
        transform.gameObject.SetActive(false);
    }
}
