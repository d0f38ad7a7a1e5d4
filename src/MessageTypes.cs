/// <summary>
/// Holds the fixed gift and request message texts; the private constructor prevents instances.
/// </summary>
public sealed class MessageTypes
{
    public const string GIVE_LIFE_MESSAGE = "Have this free life!"; 
    public const string REQUEST_LIFE_MESSAGE = "I'm out of lives, please send me one!"; 

    private MessageTypes()
    {
    }
}
