/// <summary>
/// The type of networkmanagercontrol.currencyManager; nothing in the game creates one or calls it.
/// </summary>
public class NetworkCurrencyManager
{
}
