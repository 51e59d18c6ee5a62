using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Small helpers shared by the game's scripts: wall-clock time, random ranges, circle hits, colors.
/// </summary>
public static class MathLibrary {
	private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	private static readonly System.Random random = new System.Random();
	private const int UNIT_STEPS = 1 << 30;

	/// <summary>
	/// Unix time in seconds (wall clock, since it is saved and compared across launches).
	/// </summary>
	public static double GetNowInSeconds() {
		return (DateTime.UtcNow - EPOCH).TotalSeconds;
	}

	public static DateTime ConvertSecondsToDateTime(double seconds) {
		return EPOCH.AddSeconds(seconds);
	}

	// Randomize returns a value between a and b, both included, in either order.
	public static int Randomize(int a, int b) {
		int min = Math.Min(a, b);
		int max = Math.Max(a, b);
		return (int)(min + (long)Math.Floor(random.NextDouble() * ((long)max - min + 1)));
	}

	public static float Randomize(float a, float b) {
		return (float)Randomize((double)a, (double)b);
	}

	public static double Randomize(double a, double b) {
		double min = Math.Min(a, b);
		double max = Math.Max(a, b);
		return min + Unit() * (max - min);
	}

	// A pick in 0..1 with both ends reachable.
	private static double Unit() {
		return random.Next(0, UNIT_STEPS + 1) / (double)UNIT_STEPS;
	}

	public static bool IsCollidingRadius(float x1, float y1, float r1, float x2, float y2, float r2) {
		float dx = x2 - x1;
		float dy = y2 - y1;
		float r = r1 + r2;
		return dx * dx + dy * dy < r * r;
	}

	/// <summary>
	/// Reads "RRGGBB" or "RRGGBBAA" (a leading '#' is allowed); alpha defaults to opaque.
	/// </summary>
	public static Color hexToColor(string hex) {
		hex = hex.TrimStart('#');
		float r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber) / 255f;
		float g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber) / 255f;
		float b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber) / 255f;
		float a = 1f;
		if (hex.Length >= 8) {
			a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) / 255f;
		}
		return new Color(r, g, b, a);
	}
}
