/*
 * Builds and tracks the items of a selection popup whose entries name a component member reached
 * by reflection. Each PopupLine turns a component name, member kind, member name and member type
 * into a slash-separated key used as the menu path. PopupContent gathers lines with Add;
 * BuildPopupContentArray then sorts them by key, makes the matching GUIContent labels and restores
 * the earlier selection by key, and GetPopupLine returns the selected line.
 */
using System.Linq;
using UnityEngine;

[System.Serializable]
public class PopupLine {

    public string component;
    public ReflectionTargetType type;
    public string target;
    public string targetTypeStr;

    public string key;

    /// <summary>
    /// Null when the stored name resolves to no loaded type, as for the placeholder's empty string.
    /// </summary>
    public System.Type targetType {
        get { return System.Type.GetType(targetTypeStr); }
    }

    public PopupLine() : this(".Nothing") { }

    public PopupLine(string keyStr) {
        component = string.Empty;
        type = ReflectionTargetType.None;
        target = string.Empty;
        targetTypeStr = string.Empty;

        key = keyStr;
    }

    public PopupLine(string compoName, ReflectionTargetType typ, string targName, System.Type targType) {
        component = compoName;
        type = typ;
        target = targName;
        targetTypeStr = targType != null ? targType.AssemblyQualifiedName : "NULL";

        string targetType = targType != null ? targType.Name : string.Empty;
        // For component Mover, Property, target speed and type float the key is
        // Mover/Properties/Single speed; a Method gives Mover/Methods/speed (Single). Any other
        // kind leaves key null.
        switch (type) {

            case ReflectionTargetType.Property:
                key = component + "/Properties/" + targetType + " " + target;
                break;
            case ReflectionTargetType.Field:
                key = component + "/Fields/" + targetType + " " + target;
                break;
            case ReflectionTargetType.Method:
                key = component + "/Methods/" + target + " (" + targetType + ")";
                break;
        }
    }

    public static PopupLine Empty {
        get {
            return new PopupLine(".Nothing");
        }
    }
}


[System.Serializable]
public class PopupContent {

    public PopupLine[] popupLines;
    public int selection;
    public GUIContent[] _popupGuiContent;

    public GUIContent[] popupGuiContent {
        get {
            if(_popupGuiContent == null) return new GUIContent[] { new GUIContent("Nothing", "Pouet") };
            return _popupGuiContent;
        }
    }

    public PopupContent() {
        Reset();
    }

    public void Add(PopupLine field) {
        if (popupLines == null) {
            popupLines = new PopupLine[] { field };
        } else {
            PopupLine[] newArray = new PopupLine[popupLines.Length + 1];
            for (int i = 0; i < popupLines.Length; i++)
                newArray[i] = popupLines[i];
            newArray[popupLines.Length] = field;
            popupLines = newArray;
        }
    }

    public void Reset() {
        popupLines = new PopupLine[] { PopupLine.Empty };
        _popupGuiContent = new GUIContent[] { GUIContent.none};
        selection = 0;
    }

    public GUIContent[] BuildPopupContentArray(string oldKey) {
        // Sorting changes indices, so selection is re-found by matching oldKey; when nothing
        // matches, selection keeps its old index.
        popupLines = popupLines.OrderBy(pf => pf.key).ToArray();

        _popupGuiContent = popupLines
            .Select(f => new GUIContent(f.key, f.component + " -> " + f.target)).ToArray();

        for (int i = 0; i < popupLines.Length; i++) {
            if (popupLines[i].key == oldKey) {
                selection = i;
                break;
            }
        }

        return _popupGuiContent;
    }

    /// <summary>
    /// Returns a fresh placeholder line when there is no array or selection is out of range.
    /// </summary>
    public PopupLine GetPopupLine() {
        if (popupLines == null) return new PopupLine();
        if ((selection < 0) || (selection >= popupLines.Length)) return new PopupLine();
        return popupLines[selection];
    }
}
