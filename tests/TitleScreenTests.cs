/*
 * xUnit tests click HelpAndCredit, LINK and sound methods directly and advance time through
 * Engine.Step at 60 frames a second. Each test instance builds its own scene in a field
 * initializer, so positions and active flags start from TitleScene's layout. Static values such as
 * AudioListener.volume and Application.OpenedURLs carry over from test to test.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests run one at a time: the engine stand-in's state is static, like Unity's.
public class TitleScreenTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so Build runs again before every test.
    /// </summary>
    private readonly HelpAndCredit help = TitleScene.Build().GetComponent<HelpAndCredit>();

    private static void Frames(float seconds)
    {
        // The < test gives seconds × 60 frames: 0.5 runs 30 frames and 1 runs 60.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            Engine.Step(1 / 60f);
        }
    }

    // To the hundredth, as the host prints it: 60 frames of 1/60 s add up to a little less than 1 s in float.
    private static Vector3 At(GameObject page, string path)
    {
        var position = page.transform.Find(path).localPosition;
        return new Vector3(MathF.Round(position.x, 2), MathF.Round(position.y, 2), MathF.Round(position.z, 2));
    }

    /// <summary>
    /// This reads the object's own flag, so a child counts as shown even while its page is hidden.
    /// </summary>
    private static bool Shown(GameObject page, string path) => page.transform.Find(path).gameObject.activeSelf;

    /// <summary>
    /// The method is looked up by name so that the numbered Yaku methods can be built from i. A
    /// misspelt name gives null, and Invoke then throws.
    /// </summary>
    private void Click(string method) => typeof(HelpAndCredit).GetMethod(method).Invoke(help, null);

    private void AssertOpened(GameObject page, float homeX)
    {
        Assert.True(page.activeSelf);
        // Opening a page hides both Beaker and Triangle, and closing brings both back.
        Assert.False(help.Beaker.activeSelf || help.Triangle.activeSelf);
        Assert.Equal(new Vector3(homeX, -300, 0), At(page, "Home"));
    }

    private void AssertClosed(GameObject page)
    {
        Assert.False(page.activeSelf);
        Assert.True(help.Beaker.activeSelf && help.Triangle.activeSelf);
        // No frames run between the close and this check, so Close must put Home back at once
        // rather than by a tween.
        Assert.Equal(new Vector3(1300, -300, 0), At(page, "Home"));
    }

    [Fact]
    public void HelpPagesTurnWithinTheEightSpritesAndClose()
    {
        var image = help.help_image;
        help.HelpOpen();
        Frames(1);
        Assert.True(image.activeSelf);
        // After one second of frames, the help image's Home has moved from y -300 to -580.
        Assert.Equal(new Vector3(-500, -580, 0), At(image, "Home"));
        // Seven steps forward from sprite 0 reach index 7. At the end Old_page shows and Next_page
        // hides, and seven steps back undo it.
        for (int page = 1; page < 8; page++)
        {
            help.HelpDo(1);
        }
        Assert.Equal("help_7", image.GetComponent<Image>().sprite.name);
        Assert.True(Shown(image, "Old_page") && !Shown(image, "Next_page"));
        for (int page = 1; page < 8; page++)
        {
            help.HelpDo(-1);
        }
        Assert.Equal("help_0", image.GetComponent<Image>().sprite.name);
        Assert.True(!Shown(image, "Old_page") && Shown(image, "Next_page"));

        help.HelpDo(1);
        // HelpDo(0) closes the help image, resets the sprite to help_0 and puts Home back at -300.
        help.HelpDo(0);
        // The arrow text has moved off 0 by now. Half a second of frames after the close must
        // leave it where it is, so the close has to stop its looping tween.
        var arrow = At(image, "Next_page/Text");
        Assert.NotEqual(0, arrow.x);
        Frames(0.5f);
        Assert.Equal(arrow, At(image, "Next_page/Text"));
        Assert.False(image.activeSelf || Shown(image, "Old_page"));
        Assert.Equal("help_0", image.GetComponent<Image>().sprite.name);
        Assert.Equal(new Vector3(-500, -300, 0), At(image, "Home"));
    }

    [Fact]
    public void PagesOpenWithHomeSlidingToX500AndClose()
    {
        // The five pages share one scene. Each one opens, runs a second so that Home can slide
        // from 1300 to 500, then closes.
        foreach (var (open, close, page) in new (Action, Action, GameObject)[]
        {
            (help.CreditOpen, help.CreditClose, help.credit_page),
            (help.InfoOpen, help.InfoClose, help.info_page),
            (help.SousaOpen, help.SousaClose, help.sousa_page),
            (help.KouryakuOpen, help.KouryakuClose, help.kouryaku_page),
            (help.videoopen, help.videoclose, help.video_image),
        })
        {
            open();
            Frames(1);
            AssertOpened(page, 500);
            close();
            AssertClosed(page);
        }
    }

    [Fact]
    public void CardPageClosePutsOneBIGrectBack()
    {
        var rect = help.GetComponent<GensoGameMasterSample>().OneBIGrect.transform;
        // Moved to 0 first, so the final check shows that CardClose sets y 1000 itself rather than
        // leaving the built value in place.
        rect.localPosition = new Vector3(0, 0, 0);
        help.CardOpen();
        Frames(1);
        AssertOpened(help.card_page, 500);
        help.CardClose();
        AssertClosed(help.card_page);
        Assert.Equal(new Vector3(0, 1000, 0), rect.localPosition);
    }

    [Fact]
    public void YakuListOpensAndCloses()
    {
        help.YakuOpen();
        Frames(1);
        // The yaku list's Home stops at 553, not at 500.
        AssertOpened(help.yakuitiran_image, 553);
        help.YakuClose();
        AssertClosed(help.yakuitiran_image);
    }

    [Fact]
    public void YakuPagesGoBackToTheListOrToTheTitle()
    {
        for (int i = 1; i <= 5; i++)
        {
            // The array counts from 0 while the method names count from 1.
            var page = help.yaku[i - 1];
            help.YakuOpen();
            Click($"Yaku{i}Open");
            Frames(1);
            Assert.True(page.activeSelf && !help.yakuitiran_image.activeSelf);
            Assert.Equal(new Vector3(553, -300, 0), At(page, "Home"));
            Assert.Equal(new Vector3(553, -176, 0), At(page, "BACK"));
            // Closing a yaku page returns to the list and puts BACK back at 1300 at once.
            Click($"Yaku{i}Close");
            Assert.True(!page.activeSelf && help.yakuitiran_image.activeSelf);
            Assert.Equal(new Vector3(1300, -176, 0), At(page, "BACK"));

            Click($"Yaku{i}Open");
            Frames(1);
            // ClickHome leaves for the title: both the page and the list close, and every Home and
            // BACK is back at its starting x.
            Click($"ClickHome{i}");
            Assert.False(help.yakuitiran_image.activeSelf);
            AssertClosed(page);
            Assert.Equal(new Vector3(1300, -176, 0), At(page, "BACK"));
            Assert.Equal(new Vector3(1300, -300, 0), At(help.yakuitiran_image, "Home"));
        }
    }

    [Fact]
    public void VideoLinksOpenTheirURLs()
    {
        var link = help.GetComponent<LINK>();
        link.clickdouga1();
        link.clickdouga2();
        link.clickdouga3();
        // OpenedURLs is static and keeps earlier additions, so only the last three are compared.
        Assert.Equal(new[] { "https://www.youtube.com/watch?v=rkeCS1Xkcp4", "https://www.youtube.com/watch?v=a6PSLOVMfXw", "https://www.youtube.com/watch?v=3mk0kUso6J0" }, Application.OpenedURLs.TakeLast(3));
    }

    [Fact]
    public void SoundTurnsOffAndOn()
    {
        var sound = help.GetComponent<sound>();
        sound.soundoff();
        Assert.Equal(0, AudioListener.volume);
        sound.soundon();
        // soundon puts volume back to its default of 1, so the static value leaves later tests as
        // it found them.
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void SkyboxTurnsEveryFrameAndWrapsPast360()
    {
        Frames(1);
        // One second of frames turns the skybox by 0.5, checked to three decimals.
        Assert.Equal(0.5f, RenderSettings.skybox.GetFloat("_Rotation"), 3);
        RenderSettings.skybox.SetFloat("_Rotation", 359.8f);
        Frames(1);
        // 359.8 + 0.5 = 360.3, which wraps past 360 to 0.3.
        Assert.Equal(0.3f, RenderSettings.skybox.GetFloat("_Rotation"), 3);
    }
}
