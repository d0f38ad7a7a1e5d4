/*
 * Describes one step: a member, by name, of a named component on each target GameObject, and the
 * value to give it. Play picks a setter by member kind and calls it for the component on every
 * target; the setter applies argTarget at once or, when tween is on, registers a uTween callback
 * that writes PolyTypeObject.Lerp of the start and end values for each t it receives.
 */
using System;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class SequenceElement {

    #region Variables
    public string name = "NewElement";
    public bool enabled = true;

    public bool waitDelay;
    public bool waitDuration;
    public float delay;
    public float duration;
    bool _isPlaying;

    public GameObject[] goTargets;
    public string componentTarget;
    public ReflectionTargetType reflTargetType = ReflectionTargetType.None;
    public string reflTarget;
    public PolyTypeObject argTarget;
    /// <summary>
    /// Only the property setter reads useCurrentValue and useCurrentStartValue; they replace the
    /// end or start value with the property's value when Play runs.
    /// </summary>
    public bool useCurrentValue;

    public PolyTypeObject startArgTarget;
    public bool useCurrentStartValue;

    public bool tween;
    public float tweenDuration = 1f;
    public uTween.EasingCurvesType easeCurveType = uTween.EasingCurvesType.EaseInOutCubic;
    #endregion

    #region ctors
    public SequenceElement() : this("NewElement") { }
    public SequenceElement(string n)
    {
        name = n;

        this.popupContent = new PopupContent();
        // One empty slot; Play calls GetComponent on every entry, so each slot must hold an object
        // before playing.
        goTargets = new GameObject[1];
        argTarget = new PolyTypeObject();
        startArgTarget = new PolyTypeObject();
    }
    #endregion

    public bool isPlaying {
        get { return _isPlaying; }
        set { _isPlaying = value; }
    }

    public bool foldOut;
    public PopupContent popupContent;

    public void Play()
    {
        #region Security
        if (string.IsNullOrEmpty(componentTarget))
        {
            Debug.LogWarning("Component target is empty");
            return;
        }

        if(argTarget == null)
        {
            Debug.LogWarning("Argument target is null");
            return;
        }
        #endregion

        Func<Component, string, PolyTypeObject, PolyTypeObject, bool> setValue = null;

        // None returns before touching any target; a kind not listed leaves setValue null and
        // nothing is applied.
        switch (reflTargetType)
        {
            case ReflectionTargetType.Property:
                setValue = SetPropertyValue;
                break;
            case ReflectionTargetType.Field:
                setValue = SetFieldValue;
                break;
            case ReflectionTargetType.Method:
                setValue = SetMethodValue;
                break;
            case ReflectionTargetType.None:
                return;
        }

        if(setValue != null)
        {
            foreach (GameObject go in goTargets) {
                // A component missing from one target is logged and the other targets are still
                // processed.
                Component c = go.GetComponent(componentTarget);
                if (c != null) {
                    setValue(c, reflTarget, startArgTarget, argTarget);
                }
                else {
                    Debug.LogError("Component not found : " + componentTarget);
                }
            }
        }
    }

    bool SetPropertyValue(Component c, string propertyName, PolyTypeObject startArg, PolyTypeObject arg) {
        PropertyInfo propInfo = c.GetType().GetProperty(reflTarget);
        if (propInfo != null) {
            object value = arg.value;
            if (tween) {
                // The property is read once here, before the tween starts, so that snapshot is the
                // end or start for the whole tween.
                if (useCurrentValue) value = propInfo.GetValue(c, null);

                object startValue;
                if (useCurrentStartValue) startValue = propInfo.GetValue(c, null);
                else startValue = startArg.value;

                // The end value's tag tells Lerp how to unbox both ends, so startArg must hold the
                // same kind for numeric kinds.
                PolyTypeObject.PolyType type = arg.current;
                uTween.AddTween(new GameObject(), true, tweenDuration, (t) => {
                    propInfo.SetValue(c, PolyTypeObject.Lerp(startValue, value , t, type), null);
                }, easeCurveType);
            }
            else propInfo.SetValue(c, value, null);
        }
        return true;
    }

    bool SetFieldValue(Component c, string fieldName, PolyTypeObject startArg, PolyTypeObject arg) {
        object value = arg.value;
        PolyTypeObject.PolyType type = arg.current;
        FieldInfo fieldInfo = c.GetType().GetField(reflTarget);
        if (fieldInfo != null) {
            if (tween) {
                // Unlike the property path, the start always comes from startArg.
                object startValue = startArg.value;
                uTween.AddTween(new GameObject(), true, tweenDuration, (t) => {
                    fieldInfo.SetValue(c, PolyTypeObject.Lerp(startValue, value, t, type));
                }, easeCurveType);
            }
            else fieldInfo.SetValue(c, value);
        }
        return true;
    }

    bool SetMethodValue(Component c, string propertyName, PolyTypeObject startArg, PolyTypeObject arg) {
        object value = arg.value;
        Type type = arg.type;
        PolyTypeObject.PolyType polyType = arg.current;
        // Looked up by name and the end value's runtime type, so the method must take exactly one
        // parameter of that type; when type is null, as for None or a null Unity object, a
        // parameterless overload is sought and the direct call passes no arguments.
        MethodInfo methodInfo = c.GetType().GetMethod(reflTarget, type != null ? new Type[] { type } : new Type[] { });
        if (methodInfo != null) {
            if (tween) {
                object startValue = startArg.value;
                uTween.AddTween(new GameObject(), true, tweenDuration, (t) => {
                    methodInfo.Invoke(c, new object[] { PolyTypeObject.Lerp(startValue, value, t, polyType) });
                }, easeCurveType);
            }
            else methodInfo.Invoke(c, value == null ? null : new object[] { value });
        }
        return true;
    }
}
