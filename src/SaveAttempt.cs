/*
 * Uploads the integer PlayerPrefs values for gems, last opened level, ad removal and each opened
 * level's stars to PlayFab user data, in sequential blocks of at most ten keys. Each block is
 * retried until a third failure ends the attempt with Failure and the failure callback. After the
 * last block succeeds, the account is marked migrated, and either a queued resave starts a new
 * pass or the success callback runs.
 */
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

public class SaveAttempt
{
    public AccountSaveState SaveState { get; private set; }

    private const int MAXIMUM_KEYS_PER_SAVE_REQUEST = 10;
    private const int MAXIMUM_SAVE_REQUEST_ATTEMPTS = 2;

    /// <summary>
    /// Keys still to send, consumed from the front by GenerateNextDataUpdate.
    /// </summary>
    private readonly LinkedList<string> _keysForDataLeftToSave = new LinkedList<string>();
    /// <summary>
    /// The current block, which is also passed as the request data, so it is refilled only after
    /// the previous request completes.
    /// </summary>
    private readonly Dictionary<string, string> _currentDataToSave = new Dictionary<string, string>();

    private bool _immediatelyTriggerAnotherSave;
    private int _currentRequestAttemptNumber;

    private readonly Action _successCallback;
    private readonly Action _failureCallback;


    public SaveAttempt(Action successCallback = null, Action failureCallback = null)
    {
        _successCallback = successCallback;
        _failureCallback = failureCallback;
    }
    public void BeginSave()
    {
        if (!SaveState.CanSave())
        {
            Debug.LogWarning(string.Format("{0}.BeginSave(), can't save while in state = '{1}'", ToString(), SaveState.ToString()));
            return;
        }

        // Entering a request state makes CanSave false, so callers queue a resave instead of
        // overlapping.
        SaveState = AccountSaveState.UpdateRequest_FirstBlock;

        GenerateKeysToUpdate();
        GenerateNextDataUpdate();
        SendUpdateRequest();
    }

    public void QueueResave()
    {
        _immediatelyTriggerAnotherSave = true;
    }

    /// <summary>
    /// The key count is 3 plus LastOpenedLevel: with level 25 that is 28 keys, sent as blocks of
    /// 10, 10 and 8.
    /// </summary>
    private void GenerateKeysToUpdate()
    {
        _keysForDataLeftToSave.Clear();
        _keysForDataLeftToSave.AddLast(AccountManager.PLAYER_GEMS_KEY);
        _keysForDataLeftToSave.AddLast(AccountManager.PLAYER_LAST_OPENED_LEVEL_KEY);
        _keysForDataLeftToSave.AddLast(AccountManager.PLAYER_remove_ads);
        for (int currentLevel = 1; currentLevel <= AccountManager.Instance.LastOpenedLevel; currentLevel++)
        {
            string levelStarCountKey = AccountManager.Instance.GetStarCountKeyByLevel(currentLevel);
            _keysForDataLeftToSave.AddLast(levelStarCountKey);
        }
    }

    private void GenerateNextDataUpdate()
    {
        _currentDataToSave.Clear();

        for (int iterationIndex = 0; iterationIndex < MAXIMUM_KEYS_PER_SAVE_REQUEST; iterationIndex++)
        {
            if (_keysForDataLeftToSave.Count <= 0)
                break;

            string key = _keysForDataLeftToSave.First.Value;
            _keysForDataLeftToSave.RemoveFirst();
            // Every value is read with GetInt, so missing keys are sent as "0".
            _currentDataToSave[key] = PlayerPrefs.GetInt(key).ToString();
        }

        // Reset per block, so each block gets its own retry budget.
        _currentRequestAttemptNumber = 0;
    }

    private void SendUpdateRequest()
    {
        UpdateUserDataRequest updateUserDataRequest = new UpdateUserDataRequest();
        updateUserDataRequest.Data = _currentDataToSave;
        PlayFabClientAPI.UpdateUserData(updateUserDataRequest, onBlockSaveSuccess, onBlockSaveFailure);
    }

    private void onBlockSaveSuccess(UpdateUserDataResult updateUserDataResult)
    {
        if (_keysForDataLeftToSave.Count > 0)
        {
            SaveState = AccountSaveState.UpdateRequest_NextBlock;
            GenerateNextDataUpdate();
            SendUpdateRequest();
        }
        else
        {
            SaveState = AccountSaveState.Success;
            AccountManager.Instance.IsDataMigrated = true;
            // A resave queued during this pass starts a fresh pass over the current values; the
            // success callback waits until a pass ends with none queued.
            if (_immediatelyTriggerAnotherSave)
            {
                BeginSave();
                _immediatelyTriggerAnotherSave = false;
            }
            else
            {
                if (_successCallback != null)
                {
                    _successCallback();
                }
            }
        }
    }

    private void onBlockSaveFailure(PlayFabError playFabError)
    {
        // Attempt numbers 0 and 1 resend the same block, and a failure at number 2 ends the
        // attempt, so a block is sent at most three times.
        if (_currentRequestAttemptNumber < MAXIMUM_SAVE_REQUEST_ATTEMPTS)
        {
            SaveState = AccountSaveState.UpdateRequest_RetryLastBlock;
            Debug.LogWarning(string.Format("<color=#FFFF00>{0}.onBlockSaveFailure(), Failed to update user's data and trying again, playFabError = '{1}', _currentRequestAttemptNumber = {2}</color>", ToString(), playFabError.ToString(), _currentRequestAttemptNumber.ToString()));
            ++_currentRequestAttemptNumber;
            SendUpdateRequest();
        }
        else
        {
            SaveState = AccountSaveState.Failure;
            Debug.LogWarning(string.Format("<color=#FF0000>{0}.onBlockSaveFailure(), Failed to update user's data on final try, playFabError = '{1}', _currentRequestAttemptNumber = {2}</color>", ToString(), playFabError.ToString(), _currentRequestAttemptNumber.ToString()));
            // A queued resave is dropped on failure.
            _immediatelyTriggerAnotherSave = false;
            if (_failureCallback != null)
            {
                _failureCallback();
            }
        }
    }
}
