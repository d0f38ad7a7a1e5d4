using UnityEngine;

public class RemainLine : MonoBehaviour {

    LineRenderer line;
	void Start () 
	{

		line = GetComponent<LineRenderer>();

        if(Camera.main.orthographicSize == 5f)
        {
            transform.position = Vector3.zero + Vector3.up * 5.8f;

        }
        else if(Camera.main.orthographicSize == 6f)
        {
            transform.position = Vector3.zero + Vector3.up * 6.7f;
        }
        
		line.SetPosition(0, new Vector3(-8, transform.position.y, 0));
		line.SetPosition(1, new Vector3(8, transform.position.y, 0));

	}

	public void UpdateLine(float step) {
		// Each end moves inward by half of step, so the total width drops by step; for example,
		// step 4 puts the ends at -6 and 6.
		line.SetPosition(0, new Vector3(-8 + step / 2, transform.position.y, 0));
		line.SetPosition(1, new Vector3( 8 - step / 2, transform.position.y, 0));
	}

	public void ResetLine() {
		line.SetPosition(0, new Vector3(-8, transform.position.y, 0));
		line.SetPosition(1, new Vector3( 8, transform.position.y, 0));
	}
    
	void Update () {
		
	}

}
