// Stand-in for the Android local-notification plug-in (global Notification, NotificationManager):
// notifications are scheduled on the real clock (as Android's alarms are), replaced by id, cancelled
// by id; a due one is shown in the log when the schedule is next looked at.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Notification
{
	public string SmallIcon { get; }
	public string Title { get; }
	public string Body { get; }
	public bool Sound { get; private set; } = true;
	public bool Sticky { get; private set; }
	public Texture2D LargeIcon { get; private set; }

	public Notification(string smallIcon, string title, string body) { SmallIcon = smallIcon; Title = title; Body = body; }
	public void EnableSound(bool enable) => Sound = enable;
	public void SetSticky(bool sticky) => Sticky = sticky;
	public void SetLargeIcon(Texture2D icon) => LargeIcon = icon;
}

public static class NotificationManager
{
	/// <summary>A notification waiting for its time.</summary>
	public class Scheduled
	{
		public int Id;
		public Notification Notification;
		public DateTime Due;
	}

	static readonly List<Scheduled> pending = new List<Scheduled>();
	/// <summary>Notifications not yet due, by due time.</summary>
	public static IReadOnlyList<Scheduled> Pending { get { ShowDue(); return pending.OrderBy(s => s.Due).ToList(); } }

	/// <summary>Shows the notification after delayMs; one with the same id is replaced.</summary>
	public static void ShowNotification(int id, Notification notification, int delayMs, int interval)
	{
		ShowDue();
		pending.RemoveAll(s => s.Id == id);
		pending.Add(new Scheduled { Id = id, Notification = notification, Due = DateTime.Now.AddMilliseconds(delayMs) });
	}
	/// <summary>Takes the notification off the schedule.</summary>
	public static void Cancel(int id)
	{
		ShowDue();
		pending.RemoveAll(s => s.Id == id);
	}
	static void ShowDue()
	{
		foreach (var s in pending.Where(s => s.Due <= DateTime.Now).OrderBy(s => s.Due).ToList())
		{
			pending.Remove(s);
			Debug.Log("Notification " + s.Id + " shown: " + s.Notification.Title + " - " + s.Notification.Body);
		}
	}

	/// <summary>Stand-in only: nothing scheduled.</summary>
	public static void Reset() => pending.Clear();
}
