// Stand-in for the engine's UI components (UnityEngine.UI) and events (UnityEngine.Events): they
// hold the state the game sets (text, sprite, colour, toggles, sliders), draw nothing, and invoke
// their listeners as the real ones do; a click (from the host) presses a button, flips a toggle or
// focuses an input field, which then takes the host's typed text.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEventBase
	{
		internal List<System.Delegate> listeners = new List<System.Delegate>();
		/// <summary>A clone's own event, holding the listeners this one has.</summary>
		internal UnityEventBase Copy() { var e = (UnityEventBase)MemberwiseClone(); e.listeners = new List<System.Delegate>(listeners); return e; }
	}
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() { foreach (UnityAction l in listeners.ToArray()) l(); }
	}
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) => listeners.Add(call);
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() => isActiveAndEnabled;
	}
	public class PointerEventData { }
	public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	/// <summary>UI graphics are engine components (the engine adds a blank one on demand), not scripts.</summary>
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform => transform as RectTransform;
		public virtual bool IsActive() => isActiveAndEnabled;
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
	}
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}
	public class RawImage : MaskableGraphic { public Texture texture; }

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
	}
	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public void OnPointerClick(PointerEventData eventData) { if (isActiveAndEnabled && interactable) onClick.Invoke(); }
	}
	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on;
		public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
		public void OnPointerClick(PointerEventData eventData) { if (isActiveAndEnabled && interactable) isOn = !isOn; }
	}
	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		public float minValue = 0, maxValue = 1;
		float v;
		public float value { get => v; set { value = Mathf.Clamp(value, minValue, maxValue); if (v == value) return; v = value; onValueChanged.Invoke(value); } }
	}
	public class InputField : Selectable, IPointerClickHandler
	{
		static InputField focused;
		public void OnPointerClick(PointerEventData eventData) => ActivateInputField();
		public void ActivateInputField() => focused = this;
		public void DeactivateInputField() => focused = null;
		/// <summary>The field the keyboard types into, if any.</summary>
		public static InputField Focused => focused != null && focused.isActiveAndEnabled ? focused : null;
		public class OnChangeEvent : UnityEvent<string> { }
		public OnChangeEvent onValueChanged = new OnChangeEvent();
		public Text textComponent;
		public Graphic placeholder;
		string t = "";
		public string text { get => t; set { value ??= ""; if (t == value) return; t = value; if (textComponent != null) textComponent.text = value; onValueChanged.Invoke(value); } }
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}
	/// <summary>The vertices of a UI mesh, as a mesh effect sees them.</summary>
	public class VertexHelper
	{
		readonly List<UIVertex> verts = new List<UIVertex>();
		public int currentVertCount => verts.Count;
		public void AddVert(UIVertex v) => verts.Add(v);
		public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = verts[i];
		public void SetUIVertex(UIVertex vertex, int i) => verts[i] = vertex;
		public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); stream.AddRange(verts); }
	}
	public abstract class BaseMeshEffect : EventSystems.UIBehaviour
	{
		public abstract void ModifyMesh(VertexHelper vh);
	}
}
