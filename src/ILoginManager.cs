/*
 * Contract for logging in with an access token and title id, renaming the user and recognising the
 * current player by id.
 */
using UnityEngine;

public interface ILoginManager
{
    void LoginWithFB(string accessToken,string titleId);

    void UpdateName(string userName);

    bool IsYou(string playFabId);
}
