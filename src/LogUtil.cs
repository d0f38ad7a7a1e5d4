/// <summary>
/// Helpers for log lines. Unity's console reads rich-text colour tags.
/// </summary>
public static class LogUtil
{
    /// <summary>
    /// "True" in green or "False" in red, e.g. "&lt;color=green&gt;True&lt;/color&gt;".
    /// </summary>
    public static string BoolToColoredUnityString(bool value)
    {
        return value ? "<color=green>True</color>" : "<color=red>False</color>";
    }
}
