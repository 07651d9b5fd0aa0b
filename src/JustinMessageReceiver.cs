/*
 * Only holds two public references, a picture object and a light.
 */
using UnityEngine;

public class JustinMessageReceiver : MonoBehaviour
{
	public GameObject BombImage;
	public Light Bomblight;
}
