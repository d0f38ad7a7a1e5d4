/*
 * On start, disables the Grid component of objects tagged "Mesh" and leaves other objects
 * untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class GridClose : MonoBehaviour
{
	void Start () 
	{
		
		if (gameObject.tag == "Mesh") 
		{
			gameObject.GetComponent<Grid>().enabled = false;

		}
	}
	
	void Update () 
	{
		

		
	}
}
