/*
 * Shows an int on this object's UILabel, first activating the object and adding a UILabel when
 * there is none; Disable only hides it.
 */
using UnityEngine;

public class TextLabel : MonoBehaviour
{
    public void SetText(int value)
    {
        gameObject.SetActive(true);
        var label = GetComponent<UILabel>();
        if (label == null)
        {
            label = gameObject.AddComponent<UILabel>();
        }
        label.text = value.ToString();
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }
}
