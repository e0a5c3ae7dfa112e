using UnityEngine;
using UnityEngine.Events;

namespace TouchControlsKit
{
    /// <summary>
    /// Event for type Action.
    /// </summary>
    [System.Serializable]
    public class ActionEvent : UnityEvent { }

    /// <summary>
    /// Event for type AlwaysAction.
    /// </summary>
    [System.Serializable]
    public class AlwaysActionEvent : UnityEvent<TCKTouchPhase> { }

    /// <summary>
    /// Event for type Joystick and TouchPad.
    /// </summary>
    [System.Serializable]
    public class AxesEvent : UnityEvent<float, float> { }

    /// <summary>
    /// Event for type AlwaysAxes.
    /// </summary>
    [System.Serializable]
    public class AlwaysAxesEvent : UnityEvent<float, float, TCKTouchPhase> { }
}
