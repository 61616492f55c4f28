// The editor's and engine's part: builds a level, plays it.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Returns the timer, the AI car component and the camera behaviour so that callers can drive
    /// and inspect the level.
    /// </summary>
    public static (TimerReduce timer, SAICSmartAICar ai, rotateCar camera) BuildLevel(float time, float distance, int countMax)
    {
        // Resets the engine's objects, routines and timeScale, so components built by an earlier
        // call no longer get Start or Update.
        Engine.Clear();
        // The car is tagged Player so that tag lookups find it; it starts at the origin.
        GameObject car = new() { tag = "Player" }, enemy = new(), view = new();
        car.AddComponent<Level1Complete>();
        enemy.AddComponent<EnemyStartCount>().countMax = countMax;
        GoogleAnalyticsV3.instance = new GameObject().AddComponent<GoogleAnalyticsV3>();
        TimerReduce timer = new GameObject().AddComponent<TimerReduce>();
        timer.timeLeft = time;
        timer.maximumCarDistance = distance;
        timer.countdownText = new GameObject().AddComponent<Text>();
        timer.AdLoading = new GameObject();
        timer.menu = new GameObject { activeSelf = false };
        // Puts the camera 5 units behind and 2 above the car's starting point.
        view.transform.position = new(0, 2, -5);
        view.AddComponent<Camera>();
        rotateCar camera = view.AddComponent<rotateCar>();
        camera.sensitivity = 0.1f;
        camera.target = car;
        return (timer, enemy.AddComponent<SAICSmartAICar>(), camera);
    }

    public static void Main()
    {
        PlayerPrefs.SetInt("LevelNo", 1);
        PlayerPrefs.SetInt("Interstitial Ready", 1);
        // Gives an 8-second clock, a distance of 500 and a countMax of 2.
        var (timer, ai, camera) = BuildLevel(8, 500, 2);
        // Frame 1 runs every Start before the zoom begins.
        Engine.Frame();
        camera.Zoomcamera();
        // Frames 2 to 768 at 1/64 s each make 12 simulated seconds in all.
        for (int frame = 2; frame <= 768; frame++)
        {
            // Moves the car by one unit per simulated second; it stops while timeScale is 0,
            // because deltaTime is then 0.
            camera.target.transform.position.z += Time.deltaTime;
            // Holds the mouse during frames 129 to 192, the third second, so a button press is
            // seen only at frame 129.
            Input.held = frame > 128 && frame <= 192;
            Input.mousePosition.x += 12;
            Engine.Frame();
            // Prints once per 64 frames, one simulated second, labelled 1s to 12s.
            if (frame % 64 == 0)
            {
                Console.WriteLine($"{frame / 64}s {timer.countdownText.text} AI {ai.enabled} menu {timer.menu.activeSelf} ad {timer.AdLoading.activeSelf} timeScale {Time.timeScale} paused {AudioListener.pause} camera {camera.transform.position} fov {camera.ZoomIn.fieldOfView:0.0}");
            }
        }
    }
}
