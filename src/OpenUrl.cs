/*
 * Opens andoidURL when an OnClick message reaches this object.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour
{
	public string andoidURL;
	
	void Awake()
	{
		
	}
	void OnClick()
	{
		Application.OpenURL(andoidURL);
	}
}
