/*
 * Base of every board candy: it links to its cell, holds a colour, and animates scale and flight
 * with coroutines. The moving counter goes up when a flight starts and down when it ends, and
 * GameLogic waits until no candy on the board has moving above zero before going on. Subclasses
 * supply the kind.
 */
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

    /// <summary>
    /// Flight speed in local units per second: a candy three units from its cell takes 3 / 7.5 =
    /// 0.4 seconds.
    /// </summary>
    private const float speed = 7.5f;

    public Cell Cell;
    internal int moving;

    internal ColorKind color;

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

    // A shuffle may swap a bonus candy for a normal one.
    public virtual bool ReplaceOnShuffle()
    {
        var kind = GetKind();
        return kind == ItemKind.BonusTime || kind == ItemKind.BonusTurn || kind == ItemKind.BonusBooster;
    }

    // The candy's Animator: a "...Begin" trigger shrinks it, any other brings it back to full size.
    public void TriggerAnimation(string trigger)
    {
        StartCoroutine(ScaleAnimation(trigger.EndsWith("Begin") ? 0.6f : 1f));
    }

    IEnumerator ScaleAnimation(float to)
    {
        var from = transform.localScale.x;
        // Lerps the uniform scale over 0.2 seconds, then sets the end value exactly, since frames
        // rarely land on 0.2.
        for (float passed = 0; passed < 0.2f; passed += Time.deltaTime)
        {
            transform.localScale = Vector3.one*Mathf.Lerp(from, to, passed/0.2f);
            yield return null;
        }
        transform.localScale = Vector3.one*to;
    }

    /// <summary>
    /// The cell is cleared only if it still points at this candy, so a cell that already holds
    /// another candy keeps it.
    /// </summary>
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
        // A candy already on its cell gets zero time, so the flight ends at once without waiting a
        // frame.
        var time = (Cell.localPosition - transform.localPosition).magnitude/speed;
        StartCoroutine(FlyAnimation(time, transform.localPosition, Cell.localPosition, 0, 0, onDone));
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
        // Counted before the delay, so a waiting candy already counts as moving.
        moving++;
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
                // Turns full circles while the radius shrinks linearly: with turns 1 at t = 0.5,
                // it is half a circle round at half the starting distance.
                var angle = angle0 + t*turns*2*Math.PI;
                transform.localPosition = to + new Vector3((float) Math.Cos(angle), (float) Math.Sin(angle), 0)*radius*(1 - t);
            }
            else
            {
                transform.localPosition = Vector3.Lerp(from, to, t);
            }
            // Time advances after the yield, so the first frame shows t = 0.
            yield return null;
            passed += Time.deltaTime;
        }
        transform.localPosition = to;
        moving--;
        if (onDone != null)
        {
            onDone();
        }
    }
}
