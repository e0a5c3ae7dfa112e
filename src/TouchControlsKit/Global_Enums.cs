/// <summary>
/// Shared enums and delegates for water quality, particle events, item effects, directional pad
/// arrows, axes, action and touch phases, and callbacks.
/// </summary>
public enum WaterQuality{High = 2, Medium = 1, Low = 0}	
public enum ParticleEvent{None, Attack, UI}
public enum ItemEffect{Pulsing, Fade, None}

namespace TouchControlsKit
{

public enum DPadArrowType { none, UP, DOWN, LEFT, RIGHT }
public enum AxisType{X,Y}	
public enum ActionPhase{Down, Pressed, Up, Click}
public enum TCKTouchPhase{Began, Moved, Stationary, Ended, NoTouch}
/// <summary>
/// Explicit values give Update 0, LateUpdate 2, FixedUpdate 3 and OFF 4, so no member has the value
/// 1.
/// </summary>
public enum UpdateType{Update, LateUpdate = 2, FixedUpdate, OFF}
public delegate void ActionEventHandler();
public delegate void ActionAlwaysHandler(TCKTouchPhase touchPhase);
public delegate void AxesEventHandler(float axisX, float axisY);
public delegate void AxesAlwaysHandler(float axisX, float axisY, TCKTouchPhase touchPhase);

}
