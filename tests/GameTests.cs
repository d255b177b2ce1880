using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads its scene through the example's builders and runs the stand-in's frames.
public class GameTests
{
    static GamePlayHandler Game => Program.GamePlay;
    static CarScriptHandler CarHandler => Program.CarHandler;
    /// <summary>
    /// Single throws unless exactly one car is active, so this also checks that start-up switched
    /// on just one.
    /// </summary>
    static Transform Car => Game.Cars.Single(c => c.activeSelf).transform;
    /// <summary>
    /// This is the Admob singleton's list, so it outlives each test until Reset clears it.
    /// </summary>
    static List<string> Banners => Admob.Instance().Banners;

    // Sets the shared state each test relies on.
    static void Reset(params (string key, int value)[] prefs)
    {
        // The prefs are wiped first, then the given pairs are applied, such as ("Level", 5).
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs)
            PlayerPrefs.SetInt(key, value);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // With null, the loading screen makes its very first load, to Menu.
        MenuHanlder.IsGamePlayLoad = null;
        MenuHanlder.isMusic = true;
        CarScript.counter = 0;
        AdsInstial.AdShow = false;
        Advertisement.Ready = false;
        Advertisement.Shown = 0;
        HZInterstitialAd.Available = false;
        HZInterstitialAd.Shown = 0;
        Banners.Clear();
        Engine.QuitRequested = false;
        // RegisterScene overwrites by name, so registering again in every test does no harm.
        Program.RegisterScenes();
    }

    static void Load(string scene) => Engine.LoadFirstScene(scene);

    static void Frame(double seconds = Program.FrameLength) => Engine.Frame(seconds);

    /// <summary>
    /// This sees only active objects of the loaded scene; the checkpoints are built active.
    /// </summary>
    static Transform Point(string name) => GameObject.Find(name).transform;

    // Level 1 puts the car on CarPosition1, away from any checkpoint; the failure panel is up.
    static void Failed(int counter)
    {
        Reset(("Level", 1));
        Load("GamePlay");
        CarHandler.LevelFaildPanel.SetActive(true);
        CarHandler.LoseCamera.SetActive(true);
        CarScript.counter = counter;
        // A time scale of 0.5 shows whether a script put it back to 1.
        Time.timeScale = 0.5f;
    }

    [Fact]
    public void LoadingScreenShowsNativeBannerAndMovesOnAfterOneScaledSecond()
    {
        Reset();
        // The test expects the loading screen to swap any banner up for Native2.
        Banners.Add("defaultBanner");
        Load("Loading");
        Assert.Equal(new[] { "Native2" }, Banners);
        Time.timeScale = 0.5f;
        // 1.5 unscaled seconds at half speed is 0.75 scaled seconds, still short of one.
        Frame(1.5);
        Assert.Equal("Loading", Engine.SceneName);
        // Another 0.5 brings the total to 1.0 scaled second, and the switch happens at that
        // frame's end.
        Frame(0.5);
        Assert.Equal("Menu", Engine.SceneName);

        // With IsGamePlayLoad set, the loading screen goes to the scene it names after one second.
        foreach (var (gamePlayLoad, scene) in new[] { (true, "GamePlay"), (false, "Menu") })
        {
            Reset();
            MenuHanlder.IsGamePlayLoad = gamePlayLoad;
            Load("Loading");
            Frame(1);
            Assert.Equal(scene, Engine.SceneName);
        }
    }

    [Fact]
    public void GamePlayStartPlacesChosenCarOnChosenLevel()
    {
        // Pref character 2 picks Car2, and Level 5 picks Level5 and CarPosition[4].
        Reset(("character", 2), ("Level", 5));
        Banners.Add("Native2");
        Time.timeScale = 0.5f;
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        Load("GamePlay");
        Assert.Equal(new[] { "Car2" }, Game.Cars.Where(c => c.activeSelf).Select(c => c.name));
        Assert.Equal(new[] { "Level5" }, Game.Levels.Where(l => l.activeSelf).Select(l => l.name));
        Assert.Equal(Game.CarPosition[4].position, Car.position);
        Assert.Equal(Quaternion.Euler(0, -90, 0), Car.rotation);
        // Start is expected to put time back to 1 and both steering switches off.
        Assert.Equal(1, Time.timeScale);
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.Same(Game.ButtonImage[0], Game.HandleButton.image.sprite);
        Assert.Equal(new[] { "defaultBanner" }, Banners);
    }

    [Fact]
    public void UnsetCharacterAndLevelOutOfRangePickCarZeroAndNoLevel()
    {
        // Level 21 is past the twenty levels and character is unset, so GetInt returns 0 and Car0
        // is chosen.
        Reset(("Level", 21));
        Load("GamePlay");
        Assert.Equal("Car0", Game.Cars.Single(c => c.activeSelf).name);
        Assert.DoesNotContain(Game.Levels, l => l.activeSelf);
        // No start position is applied, so the car keeps its default origin.
        Assert.Equal(new Vector3(), Car.position);
        Assert.Equal(Quaternion.Euler(0, 0, 0), Car.rotation);
    }

    [Fact]
    public void PauseShowsMenuAndAdsAndResumeUndoesIt()
    {
        Reset();
        Advertisement.Ready = true;
        Load("GamePlay");
        Game.onPauseGame();
        Assert.True(Game.MenuPanel.activeSelf);
        // The time scale is only checked to be near zero, not exactly zero.
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(new[] { "Native2" }, Banners);
        Assert.Equal(1, Advertisement.Shown);
        Game.OnResume();
        Assert.False(Game.MenuPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "defaultBanner" }, Banners);
    }

    [Fact]
    public void InterstitialTriesUnityAdsBeforeHeyzapOncePerSceneLoad()
    {
        Reset();
        Advertisement.Ready = true;
        HZInterstitialAd.Available = true;
        Load("GamePlay");
        Game.onPauseGame();
        Game.OnResume();
        Game.onPauseGame();
        // The second pause in the same load shows no further ad.
        Assert.Equal((1, 0), (Advertisement.Shown, HZInterstitialAd.Shown));
        Advertisement.Ready = false;
        // A new load allows one more ad; Unity Ads is not ready, so Heyzap shows it.
        Load("GamePlay");
        Game.onPauseGame();
        Assert.Equal((1, 1), (Advertisement.Shown, HZInterstitialAd.Shown));
    }

    [Fact]
    public void AdsUnlockedPauseShowsNoAds()
    {
        // ADSUNLOCK set to 1 must keep both the interstitials and the pause banner away.
        Reset(("ADSUNLOCK", 1));
        Advertisement.Ready = true;
        Load("GamePlay");
        Game.onPauseGame();
        Assert.True(Game.MenuPanel.activeSelf);
        Assert.Equal(0, Advertisement.Shown);
        Assert.Equal(new[] { "defaultBanner" }, Banners);
    }

    [Fact]
    public void QuitDialogSlowsTimeCancelsAndExits()
    {
        Reset();
        Load("GamePlay");
        Game.OnClickQuit();
        Assert.True(Game.QuitPanel.activeSelf);
        Assert.True(Time.timeScale < 0.001f);
        Game.OnCancelQuit();
        Assert.False(Game.QuitPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        CarScript.counter = 3;
        Game.Quit();
        Assert.True(Engine.QuitRequested);
        Assert.Equal(0, CarScript.counter);
    }

    [Fact]
    public void CameraButtonTogglesViewCamera()
    {
        Reset();
        Load("GamePlay");
        Game.OnCameraButtonClick();
        Assert.True(Game.ViewCamera.activeSelf);
        Game.OnCameraButtonClick();
        Assert.False(Game.ViewCamera.activeSelf);
    }

    [Fact]
    public void HandleTogglesWheelSteeringOnly()
    {
        Reset();
        Load("GamePlay");
        Game.OnChanageHandle();
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Same(Game.ButtonImage[1], Game.HandleButton.image.sprite);
        Game.OnChanageHandle();
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Same(Game.ButtonImage[0], Game.HandleButton.image.sprite);
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
    }

    [Fact]
    public void MusicMutesUnmutesAndCarriesIntoNextGamePlay()
    {
        Reset();
        Load("GamePlay");
        Game.OnMusicPress();
        Assert.Equal((0f, false), (AudioListener.volume, MenuHanlder.isMusic));
        Assert.Same(Game.musicImage[1], Game.MusicBtn.image.sprite);
        Game.OnMusicPress();
        Assert.Equal((1f, true), (AudioListener.volume, MenuHanlder.isMusic));
        Assert.Same(Game.musicImage[0], Game.MusicBtn.image.sprite);
        // Music is left muted before loading again; volume is set back to 1 so the load has to
        // mute it from MenuHanlder.isMusic.
        Game.OnMusicPress();
        AudioListener.volume = 1;
        Load("GamePlay");
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(Game.musicImage[1], Game.MusicBtn.image.sprite);
    }

    [Theory]
    [InlineData(nameof(GamePlayHandler.OnClickNextLevel), "Menu")]
    [InlineData(nameof(GamePlayHandler.onRestart), "GamePlay")]
    [InlineData(nameof(GamePlayHandler.onHome), "Menu")]
    public void LeavingGoesThroughLoading(string button, string scene)
    {
        Reset();
        Load("GamePlay");
        Game.onPauseGame();
        CarScript.counter = 4;
        // The button is called by name through reflection, so each InlineData row tests one
        // handler.
        typeof(GamePlayHandler).GetMethod(button).Invoke(Game, null);
        // The scene the button asks for is loaded at the end of this frame.
        Frame();
        Assert.Equal("Loading", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, CarScript.counter);
        Frame(1);
        Assert.Equal(scene, Engine.SceneName);
    }

    [Fact]
    public void RewardedAdPutsCarOnLastCheckpoint()
    {
        // Counter 12 sends the car to CheckPoint11, one below the counter; counter 1 sends it to
        // the unnumbered CheckPoint.
        Failed(12);
        AdsInstial.AdShow = true;
        // One Update sees AdShow and acts on it.
        Frame();
        Assert.Equal(Point("CheckPoint11").position, Car.position);
        Assert.Equal(Point("CheckPoint11").rotation, Car.rotation);
        Assert.False(CarHandler.LevelFaildPanel.activeSelf);
        Assert.False(CarHandler.LoseCamera.activeSelf);
        Assert.True(CarHandler.resetButton.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AdsInstial.AdShow);
    }

    [Fact]
    public void RewardedAdPastLastCheckpointOnlyResets()
    {
        // Counter 26 would need CheckPoint25, which is past the last checkpoint, CheckPoint24, so
        // the car stays put.
        Failed(26);
        var before = Car.position;
        AdsInstial.AdShow = true;
        Frame();
        Assert.Equal(before, Car.position);
        Assert.True(CarHandler.LevelFaildPanel.activeSelf);
        Assert.True(CarHandler.resetButton.activeSelf);
        Assert.False(AdsInstial.AdShow);
    }

    [Fact]
    public void NothingHappensWithoutRewardedAd()
    {
        Failed(12);
        var before = Car.position;
        Frame();
        Assert.Equal(before, Car.position);
        Assert.True(CarHandler.LevelFaildPanel.activeSelf);
        Assert.False(CarHandler.resetButton.activeSelf);
    }

    [Fact]
    public void WatchMovesCarToCheckpointLeavingAdFlagAndTime()
    {
        Failed(1);
        // This frame runs Update while AdShow is still false, so OnWatch alone does the move.
        Frame();
        AdsInstial.AdShow = true;
        CarHandler.OnWatch();
        Assert.Equal(Point("CheckPoint").position, Car.position);
        Assert.False(CarHandler.LevelFaildPanel.activeSelf);
        Assert.False(CarHandler.LoseCamera.activeSelf);
        Assert.True(AdsInstial.AdShow);
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void CounterZeroReloadsGamePlayThroughLoading()
    {
        // Counter 0 has no checkpoint below it, so the rewarded ad reloads GamePlay through
        // Loading.
        Failed(0);
        AdsInstial.AdShow = true;
        Frame();
        Assert.Equal("Loading", Engine.SceneName);
        Frame(1);
        Assert.Equal("GamePlay", Engine.SceneName);

        Failed(0);
        Frame();
        AdsInstial.AdShow = true;
        CarHandler.OnWatch();
        // With counter 0, OnWatch clears the flag and restores the time scale, unlike the
        // counter-1 case.
        Assert.False(AdsInstial.AdShow);
        Assert.Equal(1, Time.timeScale);
        Frame();
        Assert.Equal("Loading", Engine.SceneName);
    }
}
