/*
 * A serializable record pairing a friend's Facebook info with a request ID and mode.
 */
using System;
using PlayFab.ClientModels;

[Serializable]
public class LifeRequest
{
    public UserFacebookInfo FacebookInfo;
    public string RequestId;
    public EMessageMode RequestType;
}
