/*
 * A wheel-group enum whose All value 3 equals Front|Back bitwise, and a struct holding a car's
 * pose, velocity, inputs and gear.
 */
using UnityEngine;

public enum JWheelType {
	Front = 1,
	Back = 2,
	All = 3,
}

public struct JCarPoint {
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float accel;
	public float steer;
	public int gear;
}
