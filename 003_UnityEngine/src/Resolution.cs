/*
 * Forces the main, player-card and open-card cameras to one fixed aspect ratio on start, so the
 * framing does not follow the device screen shape.
 */
using UnityEngine;

public class Resolution : MonoBehaviour
{
	private Camera mainCamera;
	private Camera PlayerCardCamera;
	private Camera OpenCardCamera;
    void Start()
    {
        mainCamera=Camera.main;
        PlayerCardCamera = GameObject.Find("PlayerCardCamera").GetComponent<Camera>();
        OpenCardCamera = GameObject.Find("OpenCardCamera").GetComponent<Camera>();

        if (!mainCamera)
        {
            mainCamera = Camera.main;
        }
		mainCamera.aspect = 1.78f;
		OpenCardCamera.aspect = 1.78f;
		 PlayerCardCamera.aspect = 1.78f;

    }
}
