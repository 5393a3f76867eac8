/*
 * On each physics step, pushes the rigidbody toward hitPoint. It plays deformSound and destroys
 * itself on striking a Target, or otherwise after one second.
 */
using UnityEngine;

public class InvisibleBullet : MonoBehaviour
{
	public Vector3 hitPoint;
	public Rigidbody body;
	public AudioClip deformSound;
	public int speed;
	
	void Start()
	{
		Destroy(this.gameObject, 1f);
	}
	void FixedUpdate()
	{
		ShootForce();
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.CompareTag("Target"))
		{
			AudioPlayerScript.Instance.PlaySound(deformSound);
			Destroy(this.gameObject);
		}
	} 
	void ShootForce()
	{
		Vector3 target = hitPoint - transform.position;
		// Normalizing makes the force equal to speed, whatever the distance.
		transform.rigidbody.AddForceAtPosition(target.normalized * speed, transform.position); 
	}
}
