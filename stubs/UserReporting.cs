// Stand-in for the engine vendor's user-reporting sample (global UserReportingScript): an automated
// report is submitted with no server: it is recorded for tests and logged, and isSubmitting is true
// until the next frame.
using System.Collections.Generic;
using UnityEngine;

public class UserReportingScript : MonoBehaviour
{
	/// <summary>Every report message submitted, oldest first.</summary>
	public static readonly List<string> Submitted = new List<string>();
	public bool isSubmitting { get; private set; }

	public void AutomatedMessage(string message)
	{
		isSubmitting = true;
		Engine.Later(() =>
		{
			Submitted.Add(message);
			Debug.Log("User report: " + message);
			isSubmitting = false;
		});
	}
}
