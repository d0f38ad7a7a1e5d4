/*
 * Holds one value of a fixed set of kinds (string, enum, int, float, bool, Color, 2-, 3- and
 * 4-component vectors, Unity object) in serializable form, with one field per kind and a `current`
 * tag naming the live field. The typed constructors and implicit conversions all end in a private
 * SetValue overload that writes one field and sets the tag. The value and type getters read the
 * tag to return the live field boxed and its runtime type, and the static Lerp blends two boxed
 * values of one kind.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class PolyTypeObject {
    /// <summary>
    /// Stores an enum member as two strings, the enum's assembly-qualified type name and the
    /// member's name, so any enum fits in one serializable field; toEnum rebuilds the member from
    /// them.
    /// </summary>
    [Serializable]
    public class PolyEnum
    {
        public string type;
        public string value;

        public PolyEnum() : this(null, "") { }
        public PolyEnum(Type enumType, string enumValue)
        {
            // The assembly-qualified name lets Type.GetType in systemType resolve the enum outside
            // the calling assembly; a null type is stored as the empty string, which makes toEnum
            // return null.
            type = enumType != null ? enumType.AssemblyQualifiedName : string.Empty;
            value = enumValue;
        }

        public Type systemType { get { return Type.GetType(type); } }

        public Enum toEnum {
            get {
                if (string.IsNullOrEmpty(type)) return null;
                // Enum.GetValues returns an untyped Array, so the members are copied into Enum[]
                // for LINQ, and the first whose ToString equals the stored name wins; for members
                // A and B and value "B" the result is B, and a name matching no member gives null.
                var values = Enum.GetValues(systemType);
                var enums = new Enum[values.Length];
                for (var i = 0; i < enums.Length; i++)
                    enums[i] = (Enum)values.GetValue(i);
                return enums.FirstOrDefault(e => e.ToString() == value);
            }
        }
    }

    /// <summary>
    /// None marks an object whose kind has not been chosen; value and type both return null for it.
    /// </summary>
    public enum PolyType { String, Enum, Integer, Float, Bool, Color, Vec2, Vec3, Vec4, Unity, None }

    public string strValue;
    public PolyEnum enumValue;
    public int intValue;
    public float floatValue;
    public bool boolValue;
    public Color colorValue;
    public Vector2 vec2Value;
    public Vector3 vec3Value;
    public Vector4 vec4Value;
    public UnityEngine.Object objValue;

    /// <summary>
    /// Set by every SetValue overload; value and type dispatch on it, and SequenceElement passes it
    /// to Lerp.
    /// </summary>
    public PolyType current = PolyType.None;

    #region CTOR
    /// <summary>
    /// Gives every field a usable default but leaves the tag at None, so value returns null until a
    /// SetValue call picks a kind; each typed constructor runs this first.
    /// </summary>
    public PolyTypeObject ()
    {
        strValue = string.Empty;
        enumValue = new PolyEnum();
        intValue = 0;
        floatValue = 0f;
        // The default is true here, while the Type-based constructor stores false.
        boolValue = true;
        colorValue = Color.white;
        vec2Value = Vector2.zero;
        vec3Value = Vector3.zero;
        vec4Value = Vector4.zero;
        objValue = null;

        current = PolyType.None;
    }
    /// <summary>
    /// Tags the object for t with that kind's default without running the parameterless
    /// constructor, so unset fields keep language defaults and strValue, enumValue and objValue
    /// stay null. Only exact matches count: an enum type, a UnityEngine.Object subclass or any
    /// unlisted type leaves the tag at None.
    /// </summary>
    public PolyTypeObject(Type t) {
        if (t == typeof(string))
            SetValue(string.Empty);
        else if (t == typeof(PolyEnum))
            SetValue(new PolyEnum());
        else if (t == typeof(int))
            SetValue(0);
        else if (t == typeof(float))
            SetValue(0f);
        else if (t == typeof(bool))
            SetValue(false);
        else if (t == typeof(Color))
            SetValue(Color.white);
        else if (t == typeof(Vector2))
            SetValue(Vector2.zero);
        else if (t == typeof(Vector3))
            SetValue(Vector3.zero);
        else if (t == typeof(Vector4))
            SetValue(Vector4.zero);
        else if (t == typeof(UnityEngine.Object))
            SetValue(null as UnityEngine.Object);
    }
    public PolyTypeObject(string strVal) : this() {SetValue(strVal);}
    public PolyTypeObject(PolyEnum enumVal) : this() { SetValue(enumVal); }
    public PolyTypeObject(int intVal) : this() { SetValue(intVal); }
    public PolyTypeObject(float floatVal) : this() { SetValue(floatVal); }
    public PolyTypeObject(bool boolVal) : this() { SetValue(boolVal); }
    public PolyTypeObject(Color colorVal) : this() { SetValue(colorVal); }
    public PolyTypeObject(Vector2 vec2Val) : this() { SetValue(vec2Val); }
    public PolyTypeObject(Vector3 vec3Val) : this() { SetValue(vec3Val); }
    public PolyTypeObject(Vector4 vec4Val) : this() { SetValue(vec4Val); }
    public PolyTypeObject(UnityEngine.Object objVal) : this() { SetValue(objVal); }
    #endregion

    #region Setters
    /// <summary>
    /// Each overload writes one field and the tag; the previously live field keeps its content, so
    /// only `current` tells which value counts.
    /// </summary>
    void SetValue(string strVal)
    {
        strValue = strVal;
        current = PolyType.String;
    }
    void SetValue(PolyEnum enumVal)
    {
        enumValue = enumVal;
        current = PolyType.Enum;
    }
    void SetValue(int intVal)
    {
        intValue = intVal;
        current = PolyType.Integer;
    }
    void SetValue(float floatVal)
    {
        floatValue = floatVal;
        current = PolyType.Float;
    }
    void SetValue(bool boolVal)
    {
        boolValue = boolVal;
        current = PolyType.Bool;
    }
    void SetValue(Color colorVal)
    {
        colorValue = colorVal;
        current = PolyType.Color;
    }
    void SetValue(Vector2 vec2Val)
    {
        vec2Value = vec2Val;
        current = PolyType.Vec2;
    }
    void SetValue(Vector3 vec3Val)
    {
        vec3Value = vec3Val;
        current = PolyType.Vec3;
    }
    void SetValue(Vector4 vec4Val)
    {
        vec4Value = vec4Val;
        current = PolyType.Vec4;
    }
    void SetValue(UnityEngine.Object objVal) {
        objValue = objVal;
        current = PolyType.Unity;
    }
    #endregion

    #region Conversion operator
    /// <summary>
    /// Conversions out of the object read the named field whatever the tag is: an int-tagged object
    /// converted to float yields floatValue, 0 after the typed constructor, not the int.
    /// Conversions in build a new object through the typed constructor.
    /// </summary>
    static public implicit operator string(PolyTypeObject st) { return st.strValue; }
    static public implicit operator PolyTypeObject(string arg) { return new PolyTypeObject(arg); }

    static public implicit operator PolyEnum(PolyTypeObject st) { return st.enumValue; }
    static public implicit operator PolyTypeObject(PolyEnum arg) { return new PolyTypeObject(arg); }

    static public implicit operator int(PolyTypeObject st) { return st.intValue; }
    static public implicit operator PolyTypeObject(int arg) { return new PolyTypeObject(arg); }

    static public implicit operator float(PolyTypeObject st) { return st.floatValue; }
    static public implicit operator PolyTypeObject(float arg) { return new PolyTypeObject(arg); }

    static public implicit operator bool(PolyTypeObject st) { return st.boolValue; }
    static public implicit operator PolyTypeObject(bool arg) { return new PolyTypeObject(arg); }

    static public implicit operator Color(PolyTypeObject st) { return st.colorValue; }
    static public implicit operator PolyTypeObject(Color arg) { return new PolyTypeObject(arg); }

    static public implicit operator Vector2(PolyTypeObject st) { return st.vec2Value; }
    static public implicit operator PolyTypeObject(Vector2 arg) { return new PolyTypeObject(arg); }

    static public implicit operator Vector3(PolyTypeObject st) { return st.vec3Value; }
    static public implicit operator PolyTypeObject(Vector3 arg) { return new PolyTypeObject(arg); }

    static public implicit operator Vector4(PolyTypeObject st) { return st.vec4Value; }
    static public implicit operator PolyTypeObject(Vector4 arg) { return new PolyTypeObject(arg); }

    static public implicit operator UnityEngine.Object(PolyTypeObject st) { return st.objValue; }
    static public implicit operator PolyTypeObject(UnityEngine.Object arg) { return new PolyTypeObject(arg); }

    #endregion

    /// <summary>
    /// Boxes the live field chosen by the tag; Enum is rebuilt through PolyEnum.toEnum, so a name
    /// no longer matching a member gives null.
    /// </summary>
    public object value {
        get {
            switch (current)
            {
                case PolyType.None:
                    return null;
                case PolyType.String:
                    return strValue;
                case PolyType.Enum:
                    return enumValue.toEnum;
                case PolyType.Integer:
                    return intValue;
                case PolyType.Float:
                    return floatValue;
                case PolyType.Bool:
                    return boolValue;
                case PolyType.Color:
                    return colorValue;
                case PolyType.Vec2:
                    return vec2Value;
                case PolyType.Vec3:
                    return vec3Value;
                case PolyType.Vec4:
                    return vec4Value;
                case PolyType.Unity:
                    if (!IsNull(objValue)) return objValue;
                    else return null;
                default:
                    return null;
            }
        }
    }

    public Type type
    {
        get
        {
            switch (current)
            {
                case PolyType.None:
                    return null;
                case PolyType.String:
                    return typeof(string);
                case PolyType.Enum:
                    // Resolved from the stored name, so null when that type cannot be found.
                    return enumValue.systemType;
                case PolyType.Integer:
                    return typeof(int);
                case PolyType.Float:
                    return typeof(float);
                case PolyType.Bool:
                    return typeof(bool);
                case PolyType.Color:
                    return typeof(Color);
                case PolyType.Vec2:
                    return typeof(Vector2);
                case PolyType.Vec3:
                    return typeof(Vector3);
                case PolyType.Vec4:
                    return typeof(Vector4);
                case PolyType.Unity:
                    // objValue is typed UnityEngine.Object, so this uses Unity's overloaded
                    // equality and a destroyed object gives null; otherwise the runtime subclass
                    // is returned.
                    if (objValue != null) return objValue.GetType();
                    else return null;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Blends two boxed values of one kind at t. String, Unity, Bool and Enum switch from a to b at
    /// t = 0.5, even when one is null; numeric kinds return null if either end is null and unbox
    /// both to the exact type, so a boxed value of another type throws InvalidCastException.
    /// </summary>
    public static object Lerp(object a, object b, float t, PolyType type) {
        switch (type) {
            case PolyType.String:
                return t >= 0.5f ? b : a;
            case PolyType.Unity:
                return t >= 0.5f ? b : a;
            case PolyType.Bool:
                return t >= 0.5f ? b : a;
            case PolyType.Enum:
                return t >= 0.5f ? b : a;
        }

        if ((type == PolyType.None) || (a == null) || (b == null)) return null;

        switch (type) {
            case PolyType.Integer:
                // Blended as float then rounded: a = 0, b = 10, t = 0.33 gives 3.3 and so 3.
                // Mathf.Lerp, like the Color and vector Lerps below, clamps t to 0..1.
                return Mathf.RoundToInt(Mathf.Lerp((int)a, (int)b, t));
            case PolyType.Float:
                return Mathf.Lerp((float)a, (float)b, t);
            case PolyType.Color:
                return Color.Lerp((Color)a, (Color)b, t);
            case PolyType.Vec2:
                return Vector2.Lerp((Vector2)a, (Vector2)b, t);
            case PolyType.Vec3:
                return Vector3.Lerp((Vector3)a, (Vector3)b, t);
            case PolyType.Vec4:
                return Vector4.Lerp((Vector4)a, (Vector4)b, t);
            default:
                return null;
        }
    }

    /// <summary>
    /// Casting to UnityEngine.Object makes == use Unity's overload, which is true both for a null
    /// reference and for a destroyed object.
    /// </summary>
    bool IsNull<T>(T obj) where T : UnityEngine.Object {
        return ((UnityEngine.Object)obj) == null;
    }
}
