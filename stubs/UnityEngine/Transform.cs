// Stand-in for Unity's Transform (hierarchy and local/world pose) and RectTransform (UI layout values only).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right { get { return rotation * new Vector3(1f, 0f, 0f); } }

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// A root object always reports 0 here, and SetSiblingIndex does nothing for it, while
		/// Unity orders root objects within their scene.
		/// </summary>
		public int GetSiblingIndex()
		{
			return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
				parentTransform.children.Insert(System.Math.Min(System.Math.Max(index, 0), parentTransform.children.Count), this);
			}
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = LossyScale();
			bool wasActive = gameObject.activeInHierarchy;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.LossyScale();
				localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
			}
			if (gameObject.state == EngineHost.State.Live && wasActive != gameObject.activeInHierarchy)
			{
				if (wasActive)
				{
					EngineHost.Deactivate(gameObject);
				}
				else
				{
					EngineHost.Activate(gameObject);
				}
			}
		}

		Vector3 LossyScale()
		{
			return parentTransform == null ? localScale : Vector3.Scale(parentTransform.LossyScale(), localScale);
		}

		// Direct children by name; "a/b" descends.
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null)
				{
					return null;
				}
			}
			return t;
		}

		public Transform FindChild(string n)
		{
			return Find(n);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? v : parentTransform.TransformPoint(v);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (parentTransform != null)
			{
				p = parentTransform.InverseTransformPoint(p);
			}
			return Unscale(Quaternion.Inverse(localRotation) * (p - localPosition));
		}

		public Vector3 TransformDirection(Vector3 d)
		{
			return rotation * d;
		}

		public Vector3 TransformVector(Vector3 v)
		{
			v = localRotation * Vector3.Scale(localScale, v);
			return parentTransform == null ? v : parentTransform.TransformVector(v);
		}

		public Vector3 InverseTransformVector(Vector3 v)
		{
			if (parentTransform != null)
			{
				v = parentTransform.InverseTransformVector(v);
			}
			return Unscale(Quaternion.Inverse(localRotation) * v);
		}

		Vector3 Unscale(Vector3 v)
		{
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero)
			{
				rotation = Quaternion.LookRotation(d);
			}
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		public void Translate(float x, float y, float z)
		{
			position += TransformDirection(new Vector3(x, y, z));
		}

		// A RectTransform added to an object replaces its Transform in place.
		internal void TakeOver(Transform old)
		{
			localPosition = old.localPosition;
			localRotation = old.localRotation;
			localScale = old.localScale;
			parentTransform = old.parentTransform;
			if (parentTransform != null)
			{
				parentTransform.children[parentTransform.children.IndexOf(old)] = this;
			}
			children = old.children;
			foreach (Transform c in children)
			{
				c.parentTransform = this;
			}
		}
	}

	public sealed class RectTransform : Transform
	{
		public enum Axis
		{
			Horizontal,
			Vertical
		}

		public Vector2 sizeDelta { get; set; }

		/// <summary>
		/// offsetMax is stored apart from sizeDelta and anchoredPosition here, while in Unity it is
		/// derived from them, and setting one moves the others.
		/// </summary>
		public Vector2 offsetMax { get; set; }

		/// <summary>
		/// The rect's size is just sizeDelta here; in Unity that holds only when the anchors meet,
		/// since stretched anchors add the parent's size.
		/// </summary>
		public Rect rect { get { return new Rect(sizeDelta); } }

		public Vector2 anchoredPosition
		{
			// anchoredPosition is the raw local position here, with no anchors or pivot taken into
			// account as Unity does.
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Vector3 anchoredPosition3D
		{
			set { localPosition = value; }
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);
		}
	}
}
