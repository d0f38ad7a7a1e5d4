using UnityEngine;

public enum AccountSaveState
{
    /// <summary>
    /// None is 0, so a default-initialized field reads as None.
    /// </summary>
    None = 0,
    Success,
    UpdateRequest_FirstBlock,
    UpdateRequest_NextBlock,
    UpdateRequest_RetryLastBlock,
    Failure
}
