using System.Diagnostics.CodeAnalysis;
using UtilsLibrary.Attributes;

public enum AccountSaveState
{
    [Default]
    None,
    Success,
    UpdateRequest_FirstBlock,
    UpdateRequest_NextBlock,
    UpdateRequest_RetryLastBlock,
    Failure
}

public static class AccountSaveStateUtils
{
    public static bool CanSave(this AccountSaveState state)
    {
        switch (state)
        {
            case AccountSaveState.None:
            case AccountSaveState.Success:
            case AccountSaveState.Failure:
                return true;

            default:
                return false;
        }
    }
}
