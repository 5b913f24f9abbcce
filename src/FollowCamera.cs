/*
 * Each late update copies the target's position and rotation while one is set.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {

	public Transform Target;

	void LateUpdate () {
		if (Target != null) {
			transform.position = Target.position;
			transform.rotation = Target.rotation;
		}
	}
}
