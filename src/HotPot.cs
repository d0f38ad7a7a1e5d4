/*
 * Defines a component whose Start and Update hooks have empty bodies.
 */
using UnityEngine;

public class HotPot : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
