/*
 * Deactivates its own GameObject when blackoutend is called, which also hides its children.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackOutEnd : MonoBehaviour 
{
	public void blackoutend()
	{
		gameObject.SetActive(false);
	}
}
