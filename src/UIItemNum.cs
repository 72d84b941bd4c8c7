/*
 * Sets the child label "num" to the given text and aligns it by a one-letter code: L left, R right
 * (default), C centre; any other code leaves the alignment unchanged.
 */
using UnityEngine;

public class UIItemNum : MonoBehaviour {
	public void SetItemNumAndAlignment( string num = "" ,string alignmet = "R") 
	{
		transform.Find("num").GetComponent<UILabel>().text = num;
		switch(alignmet){
		case "L":
			transform.Find("num").GetComponent<UILabel>().alignment = NGUIText.Alignment.Left;
			break;
		case "R":
			transform.Find("num").GetComponent<UILabel>().alignment = NGUIText.Alignment.Right;
			break;
		case "C":
			transform.Find("num").GetComponent<UILabel>().alignment = NGUIText.Alignment.Center;
			break;
		
		}
	}
}
