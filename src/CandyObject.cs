using System;
using System.Collections;
using UnityEngine;

public abstract class CandyObject : MonoBehaviour
{
    [Flags]
    public enum MovementKind
    {
        Falling = 1,
        Shuffle = 2,
        Best = 4,
    }

    private const float speed = 7.5f;

    public Cell Cell;

    protected ColorKind color;

    public abstract ItemKind GetKind();

    public virtual ColorKind GetColor()
    {
        return color;
    }

    public virtual bool CanMove()
    {
        return true;
    }

    public virtual bool SuitableForMovingJelly()
    {
        return !GetKind().IsMultiCellCandy();
    }

    public virtual bool ReplaceOnShuffle()
    {
        return false;
    }

    // The candy's animations (Animator triggers) have no stand-in; the board's looks come with issue 4.
    public void TriggerAnimation(string trigger)
    {
    }

    public void KillSilent(bool a, bool b)
    {
        if (Cell != null && Cell.candy == this)
        {
            Cell.candy = null;
        }
        Destroy(gameObject);
    }

    public void NormalizePosition(Action onDone, MovementKind kind)
    {
        var target = Cell != null ? Cell.localPosition : transform.localPosition;
        var time = (target - transform.localPosition).magnitude/speed;
        StartCoroutine(FlyAnimation(time, transform.localPosition, target, 0, 0, onDone));
    }

    public void Fly2(float time, Vector3 to)
    {
        StartCoroutine(FlyAnimation(time, transform.localPosition, to, 0, 0, null));
    }

    public void FlySpiral(float time, float turns, float delay, Vector3 from, Vector3 to)
    {
        StartCoroutine(FlyAnimation(time, from, to, turns, delay, null));
    }

    // Moves from 'from' to 'to' in 'time' seconds; with turns > 0 it circles round 'to' on the way in.
    IEnumerator FlyAnimation(float time, Vector3 from, Vector3 to, float turns, float delay, Action onDone)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        var offset = from - to;
        var radius = offset.magnitude;
        var angle0 = Math.Atan2(offset.y, offset.x);
        float passed = 0;
        while (passed < time)
        {
            var t = passed/time;
            if (turns > 0)
            {
                var angle = angle0 + t*turns*2*Math.PI;
                transform.localPosition = to + new Vector3((float) Math.Cos(angle), (float) Math.Sin(angle), 0)*radius*(1 - t);
            }
            else
            {
                transform.localPosition = Vector3.Lerp(from, to, t);
            }
            yield return null;
            passed += Time.deltaTime;
        }
        transform.localPosition = to;
        if (onDone != null)
        {
            onDone();
        }
    }
}
