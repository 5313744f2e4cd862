// Stands in for Unity's engine: a rotation.
using System;

namespace UnityEngine;

public struct Quaternion {
	public float x, y, z, w;

	public Quaternion(float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

	// Turns z degrees about z, then x about x, then y about y, as Unity does.
	public static Quaternion Euler(Vector3 euler) => About(euler.y, 0, 1, 0) * About(euler.x, 1, 0, 0) * About(euler.z, 0, 0, 1);

	// The angle in degrees between two rotations.
	public static float Angle(Quaternion a, Quaternion b) {
		double dot = Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
		return (float)(Math.Acos(Math.Min(dot, 1.0)) * 360.0 / Math.PI);
	}

	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

	static Quaternion About(float degrees, float x, float y, float z) {
		double half = degrees * Math.PI / 360.0;
		float s = (float)Math.Sin(half);
		return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
	}
}
