/*
 * Unity component storing Inspector-editable level settings: the coin target and the seconds
 * allowed.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour {
	[SerializeField] public int TotalTargetCoins = 5;
	[SerializeField] public int LevelTimeSec = 300;

	void Start () {
		
	}
}
