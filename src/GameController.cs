/*
 * Activates the car picked in the menu, then casts a ray from the mouse every frame. A left click
 * over a Target-tagged collider spawns a bullet at cameraPos and aims it at the hit point. The
 * selection arrives through the PlayerPrefs key numberCar, which MenuController writes.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
	public GameObject activeCar;
	public GameObject[] cars;
	public GameObject bullet;
	public Transform cameraPos;
	public Vector3 hitPoint;
	
	void Start()
	{
		// GetInt returns 0 when the key is absent, so the first car is used; a stored index
		// outside cars throws.
		activeCar = cars[PlayerPrefs.GetInt("numberCar")];
		activeCar.SetActive(true);
	}
	void Update()
	{
		ShootRayCast();
	}
    void ShootRayCast()
    {
    	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        
         // Colliders more than 100 units from the camera are ignored.
         if(Physics.Raycast(ray, out hit, 100f))
         {
             if(hit.collider.CompareTag("Target"))
             {
                 if(Input.GetMouseButtonDown(0))
                 {
	                 	hitPoint = hit.point;
	                 	GameObject bulletInstance = Instantiate(bullet, cameraPos.position, Quaternion.identity) as GameObject;
	                 	// The bullet reads hitPoint in every physics step to steer, so it must be
	                 	// set right after spawning.
	                 	bulletInstance.GetComponent<InvisibleBullet>().hitPoint = hitPoint;
                 }
                 // The debug line is drawn whenever a Target is under the cursor, with or without
                 // a click.
                 Debug.DrawLine(ray.origin, hit.point);
             }
         } 
    }
    /// <summary>
    /// Like ShootRayCast, except that the bullet spawns at the hit point itself.
    /// </summary>
    void ExplosionRayCast()
    {
    	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        
         if(Physics.Raycast(ray, out hit, 100f))
         {
             if(hit.collider.CompareTag("Target"))
             {
                 if(Input.GetMouseButtonDown(0))
                 {
	                 	hitPoint = hit.point;
	                 	GameObject bulletInstance = Instantiate(bullet, hitPoint, Quaternion.identity) as GameObject;
	                 	bulletInstance.GetComponent<InvisibleBullet>().hitPoint = hitPoint;
                 }
                 Debug.DrawLine(ray.origin, hit.point);
             }
         } 
    }
    public void RepairCar()
    {
    	// SendMessage calls DoBounce on every component of the active car that defines it.
    	activeCar.SendMessage("DoBounce");
    }
    public void BackIntoMainMenu()
    {
    	Application.LoadLevel("menu");
    }
}
