/// <summary>
/// Two ad-related options with fixed integer values 0 and 1.
/// </summary>
public enum AdsAbc
{
    x2Star = 0,
    AddStarShop = 1
}
