/*
 * Runs one login: with a Facebook session, it logs into PlayFab using the Facebook token (creating
 * an account if needed), then fetches the player's user data. Results are kept in UserLoginResult
 * and UserDataResult, and progress in LoginState, which moves through None, Step1_UserLogin and
 * Step2_RetriveUserData, or to LoginFailed on either error. The success callback fires only after
 * the data fetch, so both results are set when it runs; either error calls the failure callback.
 */
using System;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

public class LoginAttempt
{
    private readonly Action _loginSuccess;
    public string playfabIdd;
    private readonly Action _loginFailure;
    public string playfabcık;

    
    public LoginResult UserLoginResult { get; private set; }
    public GetUserDataResult UserDataResult { get; private set; }
    public AccountLoginState LoginState { get; private set; }

    public LoginAttempt(Action loginSuccess, Action loginFailure)
    {
        _loginSuccess = loginSuccess;
        _loginFailure = loginFailure;

        LoginState = AccountLoginState.None;
    }

    /// <summary>
    /// Without a Facebook session no request is sent and the state stays Step1_UserLogin, so
    /// neither callback runs.
    /// </summary>
    public void BeginLogin()
    {
        LoginState = AccountLoginState.Step1_UserLogin;
        
        
        if (FB.IsLoggedIn)
        {
            Debug.Log(
                $"<color=#0000FF>{ToString()}.BeginLogin(), FB.IsLoggedIn = {FB.IsLoggedIn.ToString()}, Facebook.Unity.AccessToken.CurrentAccessToken.UserId = {AccessToken.CurrentAccessToken.UserId}</color>");

            PlayFabClientAPI.LoginWithFacebook(new LoginWithFacebookRequest
            {
                AccessToken = AccessToken.CurrentAccessToken.TokenString,
                CreateAccount = true
            }, OnLoginComplete, OnLoginError);


        }
        
    }

    

    private void OnLoginError(PlayFabError playFabError)
    {
        Debug.LogWarning(string.Format("{0}.OnLoginError(), {1}", ToString(), playFabError.ToString()));
        LoginState = AccountLoginState.LoginFailed;
        HandleLoginFailure();
    }

    public void OnLoginComplete(LoginResult loginResult)
    {
        UserLoginResult = loginResult;
        Debug.Log(string.Format("{0}.OnLoginComplete(), playerId={1}", ToString(), loginResult.PlayFabId));

        // The PlayFab id is also stored in PlayerPrefs under "playfabid".
        playfabcık = loginResult.PlayFabId;
        PlayerPrefs.SetString("playfabid", playfabcık);

        LoginState = AccountLoginState.Step2_RetriveUserData;
        PlayFabClientAPI.GetUserData(new GetUserDataRequest(), OnUserDataSuccess, OnUserDataFailure);
    }

    private void OnUserDataFailure(PlayFabError playFabError)
    {
        Debug.LogWarning(string.Format("{0}.OnUserDataFailure(), {1}", ToString(), playFabError.ToString()));
        LoginState = AccountLoginState.LoginFailed;
        HandleLoginFailure();
    }

    /// <summary>
    /// Stores the data before calling back, so the success callback can read it.
    /// </summary>
    private void OnUserDataSuccess(GetUserDataResult userDataResult)
    {
        UserDataResult = userDataResult;

        if (_loginSuccess != null)
        {
            _loginSuccess();
        }
    }

    private void HandleLoginFailure()
    {
        if (_loginFailure != null)
        {
            _loginFailure();
        }
    }
}
