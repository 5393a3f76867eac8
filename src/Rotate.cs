/*
 * Spins the object about a vertical axis through itself at 40 degrees per second.
 */
using UnityEngine; 

public class Rotate : MonoBehaviour
{
	void Start()
	{
		
	}
	void Update()
	{
		transform.RotateAround(transform.position, Vector3.up, 40 * Time.deltaTime);
	}
}
