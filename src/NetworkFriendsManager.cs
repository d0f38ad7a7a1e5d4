/// <summary>
/// The type of networkmanagercontrol.friendsManager and FBLoginDeneme.friendsManager; nothing in
/// the game creates one or calls it.
/// </summary>
public class NetworkFriendsManager
{
}
