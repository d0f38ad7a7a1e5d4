using UnityEngine;

public class LookAtTargetin : MonoBehaviour {

	public Transform target;
	// Update is called once per frame
	void Update () {

		// With no target the rotation is left unchanged.
		if(target != null)
		{
		transform.LookAt(target);
		}

	}
}
