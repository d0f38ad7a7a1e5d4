/// <summary>
/// Notification permission states, implicitly numbered 0 to 2 in declaration order.
/// </summary>
public enum OSNotificationPermission {
    NotDetermined,
    Denied,
    Authorized
}
