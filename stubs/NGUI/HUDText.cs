// Stand-in for the NGUI plug-in's HUDText (not NGUI itself): prints the floating text instead of drawing it.
using UnityEngine;

public class HUDText : MonoBehaviour
{
	public void Add(object obj, Color c, float stayDuration)
	{
		Debug.Log("floating text: " + obj);
	}
}
