/*
 * Defines the stages of an upload to the backend and which of them allow a new one to start.
 */
using System.Diagnostics.CodeAnalysis;
using UtilsLibrary.Attributes;
using UnityEngine;

public enum AccountSaveState
{
    /// <summary>
    /// None is 0, so a default-initialized field reads as None.
    /// </summary>
    [Default]
    None = 0,
    Success,
    UpdateRequest_FirstBlock,
    UpdateRequest_NextBlock,
    UpdateRequest_RetryLastBlock,
    Failure
}

public static class AccountSaveStateUtils
{
    /// <summary>
    /// True only for the idle states None, Success and Failure; any UpdateRequest stage means a
    /// request is in flight.
    /// </summary>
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
