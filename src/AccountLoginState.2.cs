using UnityEngine;
using UnityEngine.UI;

public enum AccountLoginState
{
    /// <summary>
    /// Only None is pinned to 0, so Step1 is 1, Step2 is 2, LoginFailed 3 and LoginSuccess 4.
    /// </summary>
    None = 0,
    Step1_UserLogin,
    Step2_RetriveUserData,
    LoginFailed,
    LoginSuccess
}
