/*
 * Asks Firebase to check and fix its dependencies at start; on Available it reads
 * FirebaseApp.DefaultInstance, otherwise it logs the returned status as an error.
 */
using System.Threading.Tasks;
using Firebase;
using UnityEngine;

public class CrashlyticsInit : MonoBehaviour
{
	private void Start()
	{
		FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(delegate(Task<DependencyStatus> task)
		{
			DependencyStatus result = task.Result;
			if (result == DependencyStatus.Available)
			{
				FirebaseApp defaultInstance = FirebaseApp.DefaultInstance;
			}
			else
			{
				Debug.LogError($"Could not resolve all Firebase dependencies: {result}");
			}
		});
	}
}
