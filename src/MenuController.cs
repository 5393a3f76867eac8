/*
 * Switches between menu panels and steps through cars by index while sliding the camera along x.
 * It stores the chosen index under numberCar and loads the game scene.
 */
using UnityEngine;

public class MenuController : MonoBehaviour 
{
	public int numberCar;
	public int currentCar;
	public GameObject[] cars;
	public GameObject prevCarButton;
	public GameObject nextCarButton;
	public GameObject selectCarButton;
	public GameObject SelectCarContainer;
	public GameObject MainMenuContainer;
	public GameObject cameras;
	private Vector3 camPos;

	void Start()
	{
		currentCar = 0;
		camPos = new Vector3(cars[currentCar].transform.position.x, cameras.transform.position.y, cameras.transform.position.z);
	}
	void Update()
	{
		// The camera moves toward camPos at 25 units per second and stops exactly on it.
		cameras.transform.position = Vector3.MoveTowards(cameras.transform.position, camPos, Time.deltaTime * 25);
	}
	public void GoToSelectCar()
	{
		MainMenuContainer.SetActive(false);
		SelectCarContainer.SetActive(true);
	}
	public void BackIntoMenu()
	{
		MainMenuContainer.SetActive(true);
		SelectCarContainer.SetActive(false);
	}
	public void PrevCar()
	{	
		currentCar--;
		// Bounds depend on the buttons: currentCar stays in range only if Prev starts hidden at
		// index 0.
		if(currentCar == 0) { prevCarButton.SetActive(false); }
		if(!nextCarButton.activeSelf) { nextCarButton.SetActive(true); }
		camPos = new Vector3(cars[currentCar].transform.position.x, cameras.transform.position.y, cameras.transform.position.z);
	}
	public void NextCar()
	{	
		currentCar++;
		// With three cars, reaching index 2 hides Next, so cars[3] is never read.
		if(currentCar == cars.Length - 1) { nextCarButton.SetActive(false); }
		if(!prevCarButton.activeSelf) { prevCarButton.SetActive(true); }
		camPos = new Vector3(cars[currentCar].transform.position.x, cameras.transform.position.y, cameras.transform.position.z);
	}
	public void SelectCar()
	{
		PlayerPrefs.SetInt("numberCar", currentCar);
		Application.LoadLevel("game");
	}
	public void ShowBanner()
	{
		// The interstitial is shown only when AdMob.Instance tests true.
		if (AdMob.Instance)
		{
			AdMob.Instance.ShowInterstitialBanner();
		}
	}
}
