/*
 * Sets the attached tk2d text mesh's text and commits it, fetching the mesh on each call.
 */
using UnityEngine;

public class setTextMesh : MonoBehaviour
{
	tk2dTextMesh textMesh;
	
	void Start() 
	{
		textMesh = GetComponent<tk2dTextMesh>();
	}

	public void setText(string s)
	{
		textMesh = GetComponent<tk2dTextMesh>();
		textMesh.text = string.Format(s);
		textMesh.Commit();
	}
}
