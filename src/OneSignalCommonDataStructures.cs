/*
 * Plain data holders for push-notification callbacks, with no methods or logic.
 * OSNotificationOpenedResult pairs the tapped action with the OSNotification, whose payload
 * carries the displayed content. Each Changes type holds a from snapshot and a to snapshot of one
 * state type, and OSPermissionSubscriptionState bundles the permission, push and email states
 * together.
 */
using System.Collections.Generic;

public class OSNotificationPayload
{
   public string notificationID;
   public string sound;
   public string title;
   public string body;
   public string subtitle;
   public string launchURL;
   public Dictionary<string, object> additionalData;
   public Dictionary<string, object> actionButtons;
   public bool contentAvailable;
   public int badge;
   public string smallIcon;
   public string largeIcon;
   public string bigPicture;
   public string smallIconAccentColor;
   public string ledColor;
   /// <summary>
   /// This is the only field given an initial value, so a payload built without setting it reports
   /// 1.
   /// </summary>
   public int lockScreenVisibility = 1;
   public string groupKey;
   public string groupMessage;
   public string fromProjectNumber;
}

public class OSNotification
{
   /// <summary>
   /// The explicit values fix the integer each member maps to when cast.
   /// </summary>
   public enum DisplayType {
      Notification = 0,
      InAppAlert = 1,
      None = 2
   }
   public DisplayType displayType;
   public bool isAppInFocus;
   public bool shown;
   public bool silentNotification;
   public OSNotificationPayload payload;
   public int androidNotificationId;
}

public class OSNotificationAction
{
   /// <summary>
   /// Opened is 0 and ActionTaken is 1, so a type field left at its default reads as Opened.
   /// </summary>
   public enum ActionType {
      Opened = 0,
      ActionTaken = 1
   }
   public ActionType type;
   public string actionID;
}

public class OSNotificationOpenedResult
{
   public OSNotificationAction action;
   public OSNotification notification;
}

public class OSPermissionState {
   public bool hasPrompted;
   public OSNotificationPermission status;
}

public class OSPermissionStateChanges {
   public OSPermissionState to;
   public OSPermissionState from;
}

public class OSSubscriptionState {
   public string userId;
   public string pushToken;
   public bool userSubscriptionSetting;
   public bool subscribed;
}

public class OSSubscriptionStateChanges {
   public OSSubscriptionState to;
   public OSSubscriptionState from;
}

public class OSEmailSubscriptionState {
   public string emailUserId;
   public string emailAddress;
   public bool subscribed;
}

public class OSEmailSubscriptionStateChanges {
   public OSEmailSubscriptionState to;
   public OSEmailSubscriptionState from;
}

public class OSPermissionSubscriptionState {
   public OSPermissionState permissionStatus;
   public OSSubscriptionState subscriptionStatus;
   public OSEmailSubscriptionState emailSubscriptionStatus;
}
