// Stand-in for the NGUI plug-in's UILabel (not NGUI itself): holds its text, draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
