/*
 * Holds static references to the network currency, data, friends and login managers. Start and
 * Update are empty.
 */
using UnityEngine;

public class networkmanagercontrol : MonoBehaviour
{
    public static NetworkCurrencyManager currencyManager;
    public static NetworkDataManager dataManager;
    public static NetworkFriendsManager friendsManager;
    public static ILoginManager loginManger;

    void Start()
    {

    }

    void Update()
    {

    }
}
