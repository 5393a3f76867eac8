using UnityEngine;

public class Bounce : MonoBehaviour
{
	private Vector3 startPos;
	private float hopTime;

	void Start()
	{
		startPos = transform.position;
		hopTime = 0.5f;
	}
	void Update()
	{
		// A hop lasts half a second: up to one unit high, then back where the car stood at Start.
		if (hopTime < 0.5f)
		{
			hopTime = System.Math.Min(hopTime + Time.deltaTime, 0.5f);
			float t = hopTime / 0.5f;
			transform.position = startPos + Vector3.up * (4 * t * (1 - t));
		}
	}
	/// <summary>
	/// Sent by GameController.RepairCar.
	/// </summary>
	void DoBounce()
	{
		hopTime = 0;
	}
}
