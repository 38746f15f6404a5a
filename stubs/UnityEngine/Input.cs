// Stand-in for Unity's API (not Unity itself): input as fed by the host through Stage (keys, clicks, drags,
// axes). Mouse and touch report the same pointer: mousePosition and touch positions use Unity's screen
// coordinates (origin bottom left, y = 640 - GUI y). Only mouse button 0 and one finger exist.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Stage.input.keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Stage.input.keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Stage.input.keysUp.Contains(key); }

		public static bool GetMouseButton(int button) { return button == 0 && Stage.input.held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Stage.input.down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Stage.input.up; }

		public static Vector3 mousePosition { get { return new Vector3(Stage.mousePoint.x, Screen.height - Stage.mousePoint.y, 0f); } }

		// 1 while a finger is on the screen (from the press to the frame after the release), else 0.
		public static int touchCount { get { return Stage.input.touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index != 0 || !Stage.input.touch.HasValue) throw new ArgumentException("Index out of bounds.");
			return new Touch(0, (Vector2)mousePosition, Stage.input.touch.Value);
		}

		// Axes are 0 unless the host sets them (Stage.Axis): no stick, no wheel.
		public static float GetAxis(string axisName)
		{
			float v;
			return Stage.axes.TryGetValue(axisName, out v) ? v : 0f;
		}
	}
}
