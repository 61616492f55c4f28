/*
 * xUnit tests that build a level with Program.BuildLevel and step the stub engine frame by frame.
 * They check when the AI starts, how the clock is shown, what happens on time-out and how the
 * camera orbits. Console output is caught per test, so log checks see what that test printed.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.Engine;

public class GameTests
{
    StringWriter log = new();

    public GameTests() => Console.SetOut(log);

    [Fact]
    public void AiCarWaitsForCountdown()
    {
        var ai = Program.BuildLevel(99, 99, 2).ai;
        // Play(4.9f) runs 314 frames, about 4.91 s, and Play(0.2f) adds 13, about 5.11 s, which
        // brackets the moment the AI is expected to start.
        Play(4.9f);
        Assert.False(ai.enabled);
        Play(0.2f);
        Assert.True(ai.enabled);
    }

    [Fact]
    public void ClockShowsMinutesAndStopsWhenLevelIsWon()
    {
        var (timer, ai, camera) = Program.BuildLevel(125.7f, 5, 0);
        Frame();
        // 125.7 s is expected to show as 2:05: 125 s is 2 minutes and 5 seconds.
        Assert.Equal("2:05", timer.countdownText.text);
        // Moves the car 9 units, more than the 5 passed as the distance, so the clock is expected
        // to freeze.
        camera.target.transform.position.z = 9;
        Play(130);
        Assert.Equal("2:05", timer.countdownText.text);
    }

    [Fact]
    public void TimeOutShowsMenuPausesAndAdOnce()
    {
        PlayerPrefs.SetInt("Interstitial Ready", 1);
        var timer = Program.BuildLevel(1, 99, 0).timer;
        Play(1.1f);
        Assert.True(timer.menu.activeSelf && timer.AdLoading.activeSelf && AudioListener.pause && Time.timeScale == 0);
        Play(1.8f);
        Assert.DoesNotContain("Interstitial", log.ToString());
        Play(1);
        // Restores timeScale by hand: at 0, deltaTime is 0, so scaled waits would never end.
        Time.timeScale = 1;
        Play(1);
        Assert.False(timer.AdLoading.activeSelf);
        Assert.Equal("Analytics: Level 0 Time Finished\nLevel 0 Time Finished\nInterstitial shown\nShowAdd Refill *****************\n", log.ToString());
    }

    [Fact]
    public void CameraTurnsAroundCarWhenDraggedAndZooms()
    {
        var camera = Program.BuildLevel(99, 99, 0).camera;
        var view = camera.transform;
        Input.held = true;
        // The first held frame counts as a press, because heldBefore is still false; the next
        // frame sees a 50-pixel drag.
        Frame();
        var start = view.position;
        Input.mousePosition.x += 50;
        Frame();
        Input.held = false;
        Assert.NotEqual(start, view.position);
        // The car stays at the origin and RotateAround keeps y, so the camera's distance from the
        // origin must not change.
        Assert.Equal(start.magnitude, view.position.magnitude, 3);
        camera.Zoomcamera();
        Play(3);
        // After 3 s of zoom, the field of view should have moved from 60 into the 45 to 47 range.
        Assert.InRange(camera.ZoomIn.fieldOfView, 45, 47);
    }
}
