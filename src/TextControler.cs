using UnityEngine;

/// <summary>
/// Sets the text on this object's mesh and on the first child's mesh.
/// </summary>
public class TextControler : MonoBehaviour {
	private tk2dTextMesh nameMesh;
	private tk2dTextMesh numPoints;
	// Use this for initialization
	void Start () {
		nameMesh = this.GetComponent<tk2dTextMesh>();
		// Expects the number mesh on child 0; another child order breaks setNumber.
		numPoints = this.transform.GetChild(0).GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setName(string text)
	{
		nameMesh.text = text;
	}

	public void setNumber(string text)
	{
		numPoints.text = text;
	}
}
