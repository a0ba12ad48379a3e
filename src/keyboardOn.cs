/*
 * Keeps an on-screen touch keyboard open by opening a new empty one whenever the current one
 * reports done.
 */
using UnityEngine;

public class keyboardOn : MonoBehaviour {
	private TouchScreenKeyboard keyboard;

	// Use this for initialization
	void Start () {
		keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default);
	}
	
	void Update () {
		if(keyboard.done)
		{
			keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default);
		}
	}
}
