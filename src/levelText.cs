/*
 * Shows the current scene's name in this object's tk2dTextMesh on start.
 */
using UnityEngine;

public class levelText : MonoBehaviour {
	
	private tk2dTextMesh textMesh;
	// Use this for initialization
	void Start ()
	{
		textMesh = GetComponent<tk2dTextMesh>();
		textMesh.text = string.Format(Application.loadedLevelName);
		textMesh.Commit();
	}
}
