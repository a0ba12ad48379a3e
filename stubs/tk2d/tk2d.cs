// Stand-ins for the 2D Toolkit asset (tk2d): a button, a sprite and a text mesh, drawing nothing
// but keeping what they would show.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour {
	public event Action<tk2dUIItem> OnDownUIItem;
	public event Action OnClick;

	// Host side: a tap or click on the button.
	public void Press() {
		if (OnDownUIItem != null) OnDownUIItem(this);
		if (OnClick != null) OnClick();
	}
}

public class tk2dSprite : MonoBehaviour {
	public string shown;
	public void SetSprite(string name) { shown = name; }
}

public class tk2dTextMesh : MonoBehaviour {
	public string text, shown;
	// The text is shown once committed.
	public void Commit() { shown = text; }
}
