using UnityEngine;
using UnityEngine.UI;

public enum AccountLoginState
{
    //guest always equals zero for PlayerPrefs
    Guest = 0, // not logined to any account
    Active = 4, // logined to current active account
    LoggedOut = 2, // logout action was performed
    Deleted = 3, // account was deleted
    Inactive = 1, // exited without logout action e.g. without LogOutGameAccount(); was not called
    /// <summary>
    /// Only None is pinned to 0, so Step1 is 1, Step2 is 2, LoginFailed 3 and LoginSuccess 4.
    /// </summary>
    None = 0,
    Step1_UserLogin,
    Step2_RetriveUserData,
    LoginFailed,
    LoginSuccess
}
public static class AccountLoginStateUtils
{
    //Can user login to another account or performe initgame use depending on account login state
    public static bool CanLogin(this AccountLoginState loginState)
    {
        switch (loginState)
        {
            case AccountLoginState.Guest:
            case AccountLoginState.LoggedOut:
            case AccountLoginState.Deleted:
            case AccountLoginState.Inactive:
                return true;
            case AccountLoginState.Active:
                return false;
            default:
                return false;
        }
    }
}
