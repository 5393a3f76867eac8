/*
 * At startup, shows one of two camera objects based on the screen's aspect ratio.
 */
using UnityEngine;

public class CheckAspectRatio : MonoBehaviour
{
    public GameObject CameraHD;
    public GameObject CameraTablet;
    private float aspectRatio;

    void Start()
    {
        // The cast avoids integer division: 1920x1080 gives 1.78, so HD is chosen, while 1024x768
        // gives 1.33, so Tablet is chosen.
        aspectRatio = (float)Screen.width / Screen.height;
        if (aspectRatio >= 1.59) { CameraHD.SetActive(true); CameraTablet.SetActive(false); }
        else { CameraHD.SetActive(false); CameraTablet.SetActive(true); }
    }
}
