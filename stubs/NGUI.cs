// Stand-in for NGUI's UILabel: keeps the text and alpha that the scripts set; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {

	public string text = "";
	public float alpha = 1;
}
