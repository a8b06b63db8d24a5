/*
 * Drives the train selection, coin unlocking, train sounds and play-time timer through the
 * launched scene. Each test checks the resulting object state, stored PlayerPrefs values or the
 * lines printed to the captured console. Frames are advanced by setting Time.deltaTime and sending
 * "Update" by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrainTests : TestScene
{
    [Fact]
    public void BrowsingStopsAtTheEndsSavesTheTrainAndGlidesTheCamera()
    {
        TrainSelectionScript selection = StartSelection();
        // Train 0 is the first, so no left button is shown.
        Assert.False(selection.leftbutton.activeSelf);

        selection.Right_pressed();
        // At 0.5 s per frame, two updates bring the camera to x = 5 and four updates bring it to x
        // = 10.
        Time.deltaTime = 0.5f;
        selection.mainCamera.SendMessage("Update");
        selection.mainCamera.SendMessage("Update");
        Assert.Equal(5f, selection.mainCamera.transform.position.x, 3);
        selection.mainCamera.SendMessage("Update");
        selection.mainCamera.SendMessage("Update");
        Assert.Equal(10f, selection.mainCamera.transform.position.x, 3);

        // One press was already made, so three more reach train 3, the last; there the right
        // button hides and the choice is stored under "Selected_Train".
        for (int i = 0; i < 3; i++)
            selection.Right_pressed();
        Assert.Equal(3, selection.CurrentTrainNumber);
        Assert.Equal(3, PlayerPrefs.GetInt("Selected_Train"));
        Assert.False(selection.rightbutton.activeSelf);
        Assert.True(selection.leftbutton.activeSelf);

        // Four presses from train 3 would go past 0, but the last one leaves the number at 0.
        for (int i = 0; i < 4; i++)
            selection.Left_pressed();
        Assert.Equal(0, selection.CurrentTrainNumber);
        Assert.Equal(0, PlayerPrefs.GetInt("Selected_Train"));
        Assert.False(selection.leftbutton.activeSelf);
        Assert.True(selection.rightbutton.activeSelf);
    }

    [Fact]
    public void ALockedTrainShowsItsPriceAndUnlocksOnlyWithEnoughCoins()
    {
        TrainSelectionScript selection = StartSelection();
        // 700 coins cover the 500 price of train 1 and leave 200.
        MyStorePlugin.instance.setTotalCoins(700);
        GameObject coinsPanel = selection.coinsRequired.transform.parent.gameObject;

        selection.Right_pressed();
        Assert.True(Menus_Script_Handler.msh.lockImage.activeSelf);
        Assert.True(coinsPanel.activeSelf);
        Assert.Equal("500", selection.coinsRequired.text);

        selection.unlockTrain();
        Assert.False(Menus_Script_Handler.msh.lockImage.activeSelf);
        Assert.True(Menus_Script_Handler.msh.selectButton.activeSelf);
        Assert.False(coinsPanel.activeSelf);
        Assert.Equal(200, MyStorePlugin.instance.getTotalCoins());
        Assert.Equal("200", selection.totalCoins_Text.text);

        // With 200 coins the next train stays locked: the unlock button remains, the coins are
        // unchanged and "unlockedTrain" still records one unlock.
        selection.Right_pressed();
        selection.unlockTrain();
        Assert.True(Menus_Script_Handler.msh.unlockTrain_Button.activeSelf);
        Assert.Equal(200, MyStorePlugin.instance.getTotalCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("unlockedTrain"));
    }

    [Fact]
    public void ThePanelTurnsOnItsTrainStuffWhenEnabled()
    {
        Program.Launch(ConsentScript.brand.Gss);
        Program.Find("trainSelectionPanel").SetActive(true);
        Assert.True(Program.Find("trainStuff").activeSelf);
    }

    [Fact]
    public void TheBackgroundLoopAndTheTrainSoundsPlay()
    {
        Program.Launch(ConsentScript.brand.Gss);
        GallaDex.TrackAndTrainFramework.BBTrainSoundController sounds = Program.Find("train").GetComponent<GallaDex.TrackAndTrainFramework.BBTrainSoundController>();

        sounds.setBackgroundSound(true);
        sounds.setBackgroundSound(false);
        sounds.playHorn();
        sounds.playStopping();
        sounds.playDoors();

        // The sound calls are checked through the lines the audio sources print to the captured
        // console.
        Assert.Contains("AudioSource trainBackgroundSound(Clone): Play trainBackground", Printed);
        Assert.Contains("AudioSource trainBackgroundSound(Clone): Stop trainBackground", Printed);
        Assert.Contains("AudioSource train: PlayOneShot horn", Printed);
        Assert.Contains("AudioSource train: PlayOneShot stopping", Printed);
        Assert.Contains("AudioSource train: PlayOneShot doors", Printed);
    }

    private static CountUp Timer()
    {
        Program.Launch(ConsentScript.brand.Gss);
        return Program.Find("timer").GetComponent<CountUp>();
    }

    private string Trophies()
    {
        // Each line is split on '\n', trimmed of any trailing '\r' and cut at 32 characters, which
        // are the 31 of "KTGameCenter: SubmitAchievement" plus the space after them.
        return string.Join("|", Printed.Split('\n').Where(l => l.StartsWith("KTGameCenter: SubmitAchievement")).Select(l => l.Substring(32).Trim()));
    }

    [Fact]
    public void PlayTimeIsSubmittedOnceWithThePreviousTotal()
    {
        PlayerPrefs.SetFloat("finalScore", 100f);
        CountUp timer = Timer();
        // Four updates of 0.5 s give 2 s; the three updates after StopTimer add nothing, and the
        // single submission adds those 2 s to the stored 100 for a total of 102.
        Time.deltaTime = 0.5f;
        for (int i = 0; i < 4; i++)
            timer.gameObject.SendMessage("Update");
        timer.StopTimer();
        for (int i = 0; i < 3; i++)
            timer.gameObject.SendMessage("Update");

        Assert.Equal(2f, timer.countUp);
        Assert.Equal(1, Count("KTGameCenter: SubmitFloatScore 102 0 playTime"));
        Assert.Equal(102f, PlayerPrefs.GetFloat("finalScore"));
        // Each trophy reports the total as a whole percentage of its threshold, rounded down: 102
        // s is 17 of 600, 5 of 1800, 1 of 5400 and 0 of 18000.
        Assert.Equal("17 rookie False|5 enthusiast False|1 lover False|0 addict False", Trophies());
    }

    [Theory]
    [InlineData(599, "99 rookie False|33 enthusiast False|11 lover False|3 addict False")]
    [InlineData(600, "100 rookie True|33 enthusiast False|11 lover False|3 addict False")]
    [InlineData(1799, "100 rookie True|99 enthusiast False|33 lover False|9 addict False")]
    [InlineData(1800, "100 rookie True|100 enthusiast True|33 lover False|10 addict False")]
    [InlineData(5399, "100 rookie True|100 enthusiast True|99 lover False|29 addict False")]
    [InlineData(5400, "100 rookie True|100 enthusiast True|100 lover True|30 addict False")]
    [InlineData(17999, "100 rookie True|100 enthusiast True|100 lover True|99 addict False")]
    [InlineData(18000, "100 rookie True|100 enthusiast True|100 lover True|100 addict True")]
    public void TrophiesFollowTheirThresholds(float seconds, string trophies)
    {
        CountUp timer = Timer();
        timer.countUp = seconds;
        timer.SubmitScore();
        Assert.Equal(trophies, Trophies());
    }
}
