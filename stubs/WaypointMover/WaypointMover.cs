// Replacement for the waypoint mover plug-in: while enabled it moves its object along its
// waypoints in turn, at its speed, starting again at the first after the last; disabled, it holds
// still.
using UnityEngine;

public class WaypointMover : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed = 3f;
	int next;

	void Update ()
	{
		if (waypoints.Length == 0) {
			return;
		}
		Vector3 way = waypoints[next].position - transform.position;
		float step = speed * Time.deltaTime;
		if (step >= way.magnitude) {
			transform.position = waypoints[next].position;
			next = (next + 1) % waypoints.Length;
		} else {
			transform.position += way.normalized * step;
		}
	}
}
