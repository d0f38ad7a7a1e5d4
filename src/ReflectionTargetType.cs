/// <summary>
/// What a sequence element or popup line reaches on its target component by reflection.
/// </summary>
public enum ReflectionTargetType
{
    None,
    Property,
    Field,
    Method
}
