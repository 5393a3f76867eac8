/*
 * Drives the console host with command lines and compares what it prints, then tests single
 * scripts by building objects by hand and sending them messages directly. The scene, clock, prefs,
 * screen size and Console output are all static. So a Host call without "load" carries on from
 * whatever an earlier call, or an earlier test, left behind.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static StringWriter Capture()
	{
		var output = new StringWriter();
		// Replaces Console output for the whole process until the next call.
		Console.SetOut(output);
		return output;
	}

	// Types the commands into the host on a 1920x1080 screen and returns what it prints.
	static string Host(params string[] commands)
	{
		// Reset because "screen" commands and other tests change the size.
		Screen.width = 1920;
		Screen.height = 1080;
		var output = Capture();
		Program.Run(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	/// <summary>
	/// Unlike the host's Make, this leaves the tag as Untagged and the object active.
	/// </summary>
	static GameObject Make(string name, Vector3 position)
	{
		var g = new GameObject(name);
		g.transform.position = position;
		GameObject.scene.Add(g);
		return g;
	}

	// What the player and the UI do, through the host.

	[Fact]
	public void CameraForANarrowScreen()
	{
		// 1024/768 is about 1.33, narrow enough for the tablet camera. Position (0, 1, -10) comes
		// from the host's Camera helper.
		Assert.Equal("CameraHD inactive\nCameraTablet active position (0.00, 1.00, -10.00) angles (0.00, 0.00, 0.00)\n",
			Host("screen 1024 768", "load menu", "show CameraHD", "show CameraTablet"));
	}

	[Fact]
	public void MenuScreens()
	{
		// "SelectCar active" is 16 characters long, so only the state is compared, not the
		// position text.
		Assert.Equal("SelectCar active", Host("load menu", "send Menu GoToSelectCar", "show SelectCar").Substring(0, 16));
		// No "load" is given, so this Host call inspects the scene that the previous call left.
		Assert.Equal("MainMenu inactive\n", Host("show MainMenu"));
		Assert.Equal("SelectCar inactive\n", Host("send Menu BackIntoMenu", "show SelectCar"));
	}

	[Fact]
	public void BrowseCarsGlidesTheCameras()
	{
		// Both cars' cameras start at x 0 and car 1 is at x 10. The test expects 0.5 units a
		// frame, so 10 frames reach x 5, and after 30 more frames the cameras rest at 10.
		Assert.Contains("Cameras active position (5.00, 1.00, -10.00)", Host("load menu", "send Menu NextCar", "frames 10", "show Cameras"));
		Assert.Contains("Cameras active position (10.00, 1.00, -10.00)", Host("frames 30", "show Cameras"));
	}

	[Fact]
	public void PickACarAndPlay()
	{
		string output = Host("load menu", "send Menu NextCar", "send Menu SelectCar", "show Car1", "show Car0");
		// SelectCar prints LoadLevel, and the host loads the game once that command ends. The
		// chosen car 1 is then shown, while car 0 stays inactive.
		Assert.StartsWith("LoadLevel game\nCar1 active", output);
		Assert.EndsWith("Car0 inactive\n", output);
	}

	[Fact]
	public void ShootAtTheCar()
	{
		// The screen centre gives a ray straight along +z from (0, 1, -10). The car sphere at (0,
		// 1, 0) with radius 1 is entered 9 units along the ray, at (0, 1, -1). The ground sphere
		// misses, since b² − |o|² + r² = 100 − 1002101 + 1000000 < 0.
		Assert.StartsWith("Bullet(Clone) active position (0.00, 1.00, -10.00)", Host("load game", "click 960 540", "show Bullet(Clone)"));
		Assert.Equal("(0.00, 1.00, -1.00)", GameObject.scene.Last().GetComponent<InvisibleBullet>().hitPoint.ToString());
	}

	[Fact]
	public void BulletHitsTheCar()
	{
		// Within 30 frames (0.6 s) the bullet reaches the car, the deform clip plays once, and the
		// copy is gone.
		Assert.Equal("PlayOneShot deform\nBullet(Clone) not found\n", Host("load game", "click 960 540", "frames 30", "show Bullet(Clone)"));
	}

	[Fact]
	public void RepairMakesTheCarHop()
	{
		// Bounce traced: 8 frames give hopTime 0.16 and t 0.32, so the height is 4·0.32·0.68 ≈
		// 0.87 above y 1, which prints as 1.87. The hop ends at 25 frames, back at y 1.
		Assert.Contains("Car0 active position (0.00, 1.87, 0.00)", Host("load game", "send Game RepairCar", "frames 8", "show Car0"));
		Assert.Contains("Car0 active position (0.00, 1.00, 0.00)", Host("frames 60", "show Car0"));
	}

	[Fact]
	public void BackIntoTheMenu()
	{
		Assert.StartsWith("LoadLevel menu\nMenu active", Host("load game", "send Game BackIntoMainMenu", "show Menu"));
	}

	[Fact]
	public void InterstitialAd()
	{
		string shown = "Interstitial placeholder-interstitial-id\n";
		// Both calls show an ad, because each show is followed by a new load.
		Assert.Equal(shown + shown, Host("load menu", "send Menu ShowBanner", "send Menu ShowBanner"));
	}

	[Fact]
	public void RateLink()
	{
		Assert.Equal("OpenURL https://example.com/rate\n", Host("load menu", "send RateButton OnClick"));
	}

	[Fact]
	public void CarsSpin()
	{
		// The test expects 0.8 degrees a frame, so 10 frames turn the car to 8.
		Assert.Contains("angles (0.00, 8.00, 0.00)", Host("load menu", "frames 10", "show Car2"));
	}

	// The rules underneath.

	[Fact]
	public void AspectRatioOfExactly159PicksHD()
	{
		// A ratio of 1590/1000 sits exactly on the boundary; the test fixes that it counts as HD.
		Screen.width = 1590;
		Screen.height = 1000;
		var check = Make("AspectRatio", new Vector3()).AddComponent<CheckAspectRatio>();
		check.CameraHD = Make("HD", new Vector3());
		check.CameraTablet = Make("Tablet", new Vector3());
		// Start is sent directly, with no Awake and no host frame.
		check.gameObject.SendMessage("Start");
		Assert.True(check.CameraHD.activeSelf);
		Assert.False(check.CameraTablet.activeSelf);
	}

	[Fact]
	public void CarButtonsHideAtEitherEnd()
	{
		var menu = Make("Menu", new Vector3()).AddComponent<MenuController>();
		menu.cars = new[] { Make("A", new Vector3()), Make("B", new Vector3(10, 0, 0)), Make("C", new Vector3(20, 0, 0)) };
		menu.cameras = Make("Cameras", new Vector3());
		menu.prevCarButton = Make("Prev", new Vector3());
		menu.nextCarButton = Make("Next", new Vector3());
		// Hidden at the start, as when car 0 is showing.
		menu.prevCarButton.SetActive(false);
		menu.gameObject.SendMessage("Start");
		// With three cars, two steps reach the last one, so Next hides and Prev shows.
		menu.NextCar();
		menu.NextCar();
		Assert.False(menu.nextCarButton.activeSelf);
		Assert.True(menu.prevCarButton.activeSelf);
		menu.PrevCar();
		menu.PrevCar();
		Assert.False(menu.prevCarButton.activeSelf);
		Assert.True(menu.nextCarButton.activeSelf);
	}

	[Fact]
	public void NoBulletOverANonTargetOverNothingOrWithoutTheButton()
	{
		// The ray through the bottom edge points down at the untagged ground, and the one through
		// the top-left corner meets nothing.
		Host("load game", "click 960 0", "click 0 1080");
		// The pointer is over the car, but no button is pressed during the frames below.
		Input.mousePosition = new Vector3(960, 540, 0);
		Assert.Equal("Bullet(Clone) not found\n", Host("frames 3", "show Bullet(Clone)"));
	}

	[Fact]
	public void BulletIgnoresANonTargetAndIsGoneAfterOneSecond()
	{
		// Cleared without a "load", so only the objects built below take part. Being new to the
		// started set, they still get Awake and Start on the first frame.
		GameObject.scene.Clear();
		// An untagged sphere of radius 1 at z 3, in the bullet's path toward z 10.
		Make("Wall", new Vector3(0, 0, 3)).AddComponent<SphereCollider>().radius = 1;
		GameObject bullet = Make("Bullet", new Vector3());
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<InvisibleBullet>().speed = 100;
		bullet.GetComponent<InvisibleBullet>().hitPoint = new Vector3(0, 0, 10);
		// 40 frames is 0.8 s. The bullet passes the wall without printing a sound and is still
		// alive beyond z 4.
		Assert.Equal("", Host("frames 40"));
		Assert.True(bullet);
		Assert.True(bullet.transform.position.z > 4);
		// 20 more frames take its age past one second, after which it tests false.
		Host("frames 20");
		Assert.False(bullet);
	}

	[Fact]
	public void ShowBannerWithoutAdMobDoesNothing()
	{
		AdMob.Instance = null;
		var output = Capture();
		// Made with new, outside any scene; the test expects nothing to be printed.
		new MenuController().ShowBanner();
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void NothingSavedStartsCarZero()
	{
		// With the prefs empty, the stub's GetInt returns 0, so car 0 is the one shown.
		PlayerPrefs.DeleteAll();
		Assert.StartsWith("Car0 active", Host("load game", "show Car0"));
	}
}
