// Stand-in for the engine's Transform and RectTransform: a hierarchy with local/world position,
// rotation and scale. Find sees inactive children; a missing child comes back as a new, inactive,
// empty placeholder child of that name (scenes are not written).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == null) p = null;
			if (ReferenceEquals(p, parentT)) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			bool was = gameObject.activeInHierarchy;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScl = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
			}
			if (was != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !was);
		}
		static float Div(float a, float b) => b == 0 ? a : a / b;

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Vector3 position
		{
			get => parentT == null ? localPos : parentT.TransformPoint(localPos);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion localRotation { get => localRot; set => localRot = value; }
		public Quaternion rotation
		{
			get => parentT == null ? localRot : parentT.rotation * localRot;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localScale { get => localScl; set => localScl = value; }
		public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			var q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
		}

		public int childCount => children.Count;
		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
			return children[index];
		}
		public void SetSiblingIndex(int index)
		{
			// A root transform keeps its place here. In Unity, SetSiblingIndex on a root reorders
			// it among the scene's root objects.
			if (parentT == null) return;
			parentT.children.Remove(this);
			parentT.children.Insert(Mathf.Clamp(index, 0, parentT.children.Count), this);
		}
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (var part in n.Split('/'))
			{
				Transform next = null;
				foreach (var c in t.children) if (!c.destroyed && c.name == part) { next = c; break; }
				if (next == null)
				{
					var blank = new GameObject(part);
					blank.SetActive(false);
					blank.transform.SetParent(t, false);
					next = blank.transform;
				}
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Vector2 anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
		/// <summary>
		/// The rect is built from sizeDelta and pivot alone. In Unity, spread anchors also add the
		/// parent's size times (anchorMax - anchorMin) to the rect's size.
		/// </summary>
		public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
	}
}
