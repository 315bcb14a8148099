using System;
using UnityEngine;

/// <summary>
/// The inspector's event wiring of a UI widget: what its press, release and click call, each
/// handed the widget's name.
/// </summary>
public class Relay : MonoBehaviour
{
    public Action<string> onPress, onRelease, onClick;

    void OnPress(bool pressed)
    {
        var handler = pressed ? onPress : onRelease;
        if (handler != null) handler(name);
    }

    void OnClick()
    {
        if (onClick != null) onClick(name);
    }
}
