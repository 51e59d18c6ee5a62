// Stand-in for the engine's Transform and RectTransform: a parent, children and local placement.
// Not the engine.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		internal override Component Copy() {
			Transform copy = (Transform)base.Copy();
			copy.children = new List<Transform>();
			return copy;
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public Vector3 lossyScale {
			get {
				Vector3 s = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public void SetParent(Transform parent) {
			SetParentInternal(parent);
			PlayerLoop.WakeTree(gameObject);
		}

		internal void SetParentInternal(Transform parent) {
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = parent;
			if (parent != null) parent.children.Add(this);
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Vector2 offsetMin;
		public Vector2 offsetMax;

		public Rect rect {
			get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}
	}

	// Plain mapping of a screen point into a rect: the point taken relative to the rect's position.
	public static class RectTransformUtility {
		/// <summary>
		/// The camera is ignored and the result is always true, unlike Unity, which maps through
		/// the camera and the rect's full transform and can return false.
		/// </summary>
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
			localPoint = new Vector2(screenPoint.x - rect.localPosition.x, screenPoint.y - rect.localPosition.y);
			return true;
		}
	}

	public class Camera : Behaviour {
	}
}
