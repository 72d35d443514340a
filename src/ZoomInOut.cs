/*
 * Drives the camera's scope zoom. The public zoom methods only change zoomIndex. Every frame,
 * UpdateZoom eases Camera.main's field of view toward that level's target and sets look
 * sensitivity, the scope, crosshair and HUD objects, and the static flags zoomForMuzzle and
 * SniperScript.isZooming. FullZoomOut and ReloadZoomAt move the view directly without changing the
 * level.
 */
using System;
using UnityEngine;

public class ZoomInOut : MonoBehaviour
{
    private bool zoomin;
    private float step;
    private bool zoomEnabled;
    public FPSController fpsControl;
    public GameObject Scope;
    public GameObject crosshair;
    public GameObject pauseButton;
    public GameObject movementLeftButton;
    public GameObject starPanel;
    public GameObject movementRightButton;
    float speed = 15;

    public static bool zoomForMuzzle = false; // variable for trigger flare(fps)
    void Start()
    {
        zoomForMuzzle = false;
    }


    // Update is called once per frame
    void Update()
    {
        UpdateZoom();
    }

    /// <summary>
    /// Zoom level: -1 is unzoomed, and 0, 1 and 2 are scope levels with fields of view of 20, 15
    /// and 5.
    /// </summary>
    int zoomIndex = -1;

    public void ZoomIn()
    {
        GetZoomIn();
    }
    public void ZoomOut()
    {
        GetZoomOut();
    }
    void UpdateZoom()
    {
        // Each frame moves the field of view 2.5 × deltaTime of the way to its target. At 60
        // frames per second that is about 4 percent, so going from 60 toward 20 the first frame
        // reaches roughly 58.3.
        if (zoomIndex == -1) //assault
        {
            // Zoom out
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 60, 2.5F * Time.deltaTime);
            zoomForMuzzle = false;
            fpsControl.sensitivityX =2.5F;
            fpsControl.sensitivityY = 2.5F;
            Scope.SetActive(false);
            pauseButton.SetActive(true);
            movementLeftButton.SetActive(true);
            movementRightButton.SetActive(true);
            starPanel.SetActive(true);
            crosshair.SetActive(true);
            SniperScript.isZooming = false;
        }
        else if (zoomIndex == 0)
        {
            // Zoom in
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 20, 2.5F * Time.deltaTime);
            zoomForMuzzle = true;
            fpsControl.sensitivityX = 1.5F;
            fpsControl.sensitivityY = 1.5F;
            Scope.SetActive(true);
            pauseButton.SetActive(false);
            movementLeftButton.SetActive(false);
            movementRightButton.SetActive(false);
            starPanel.SetActive(false);
            crosshair.SetActive(false);
            SniperScript.isZooming = true;
        }
        // This is a new if, not part of the chain above. Levels 1 and 2 therefore only narrow the
        // view and set sensitivity, while the scope and hidden buttons keep the state that level 0
        // gave them.
        if (zoomIndex == 1)
        {
            crosshair.SetActive(false);
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 15, 2.5F * Time.deltaTime);
            zoomForMuzzle = true;
            fpsControl.sensitivityX = 1.5F;
            fpsControl.sensitivityY = 1.5F;
            SniperScript.isZooming = true;
        }
        else if (zoomIndex == 2)
        {
            crosshair.SetActive(false);
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 5, 2.5F * Time.deltaTime);
            zoomForMuzzle = true;
            fpsControl.sensitivityX = 1.5F;
            fpsControl.sensitivityY = 1.5F;
            SniperScript.isZooming = true;
        }

    }

    public void GetZoom()
    {
        // Toggles the scope: any level other than 0, including 1 or 2, goes to 0, and level 0 goes
        // back to -1.
        if (zoomIndex != 0)
        {
            zoomIndex = 0;
            Debug.Log("Zoom Index :" + zoomIndex);
        }
        else if (zoomIndex != -1)
        {
            zoomIndex = -1;
            zoomForMuzzle = false;
            Debug.Log("Index :" + zoomIndex);
        }
    }
    public void GetZoomIn()
    {
        // Does nothing at -1; 0 becomes 1, 1 becomes 2, and 2 stays 2.
        if (zoomIndex >= 0)
        {
            zoomIndex = zoomIndex + 1;
            if (zoomIndex > 2)
            {
                zoomIndex = 2;
            }
        }
    }
    public void GetZoomOut()
    {
        if (zoomIndex > 0)
        {
            zoomIndex = zoomIndex - 1;
            if (zoomIndex < 0)
            {
                zoomIndex = 0;
            }
        }
    }

    public void TurnOffZoom()
    {
            zoomIndex = -1;
            zoomForMuzzle = false;
    }

    // restore default zoom when reload starting
    public void FullZoomOut()
    {
            // Moves the view only one Lerp step and leaves zoomIndex alone, so the next UpdateZoom
            // steers back toward the current level's target.
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 60, 2.5F * Time.deltaTime);
            zoomForMuzzle = false;
            Scope.SetActive(false);
    }
    public void ReloadZoomAt(int fov)
    {
        Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, fov, 2.5F * Time.deltaTime);
    }
}
