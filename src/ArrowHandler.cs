using UnityEngine;
using UnityEngine.UI;

public class ArrowHandler : MonoBehaviour 
{
	/// <summary>
	/// Uses its own height so the arrow only turns about the vertical axis, never tilts.
	/// </summary>
	public Transform Target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Target != null)
		{
			Vector3 Pos = Target.position;
			transform.LookAt(new Vector3(Pos.x,transform.position.y,Pos.z));
		}
	}
}
