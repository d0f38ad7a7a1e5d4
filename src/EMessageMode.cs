/// <summary>
/// Four message modes, from None at 0 to AskFor at 3.
/// </summary>
public enum EMessageMode {
    None = 0,
    Receive = 1,
    Request = 2,
    AskFor = 3
}
