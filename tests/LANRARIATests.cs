using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// the managers are process-wide singletons
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LANRARIATests
{
    // starts the example's scene on a new WCGSDKAccessMgr for the platform, plays the lines, and returns the events that the SDK stand-in got
    private static string run(out LANRARIAScene _scene, string _culture, RuntimePlatform _platform, params string[] _lines)
    {
        // A fresh writer per run means the returned text holds only this run's output.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        CultureInfo.CurrentUICulture = new CultureInfo(_culture);
        Application.platform = _platform;
        // Clearing the private static _g_instance makes the next access create a new
        // WCGSDKAccessMgr. The field name must match, or GetField returns null and SetValue
        // throws.
        typeof(WCGSDKAccessMgr).GetField("_g_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // Drops any handler left behind by SdkAnswerGoesToItsDealer.
        LANRARIAGameMgr.instance.onLanguageChg = null;
        _scene = LANRARIAScene.build();
        _scene.start();
        foreach (string line in _lines)
        {
            _scene.play(line);
        }
        // For example, "SDK: main 10, sub 1, Launch" becomes "Launch".
        return output.ToString().Replace("SDK: main 10, sub 1, ", "");
    }

    [Fact]
    public void IsEmailTellsValidFromInvalid()
    {
        Assert.True(LANRARIAEmailTip.IsEmail("player@mail.example"));
        // The inputs are: no @, two @, an empty local part, no dot in the domain, a domain
        // starting with a dot, a domain ending with a dot, and an empty string.
        foreach (string email in new[] { "player.mail.example", "a@b@mail.example", "@mail.example", "player.one@mail", "player@.example", "player@mail.", "" })
        {
            Assert.False(LANRARIAEmailTip.IsEmail(email), email);
        }
    }

    [Fact]
    public void SdkAnswerGoesToItsDealer()
    {
        int language = -1;
        LANRARIAGameMgr.instance.onLanguageChg = _id => language = _id;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        // Each call registers a new op, so every answer carries a fresh callback id. The data's
        // language 2 is later expected to equal Russian.
        string answer(int _errorcode) => $$"""{"errorcode":{{_errorcode}},"callback":{{WCGSDKCallbackMgr.instance.regCallback(new WCGSDK2GC_010_001_TestEventIndexOp())}},"data":"{\"eventIndex\":0,\"language\":2}"}""";

        // A nonzero errorcode must not reach the handler, so language stays -1.
        WCGSDKAccessMgr.instance.connectSDKToUnity(answer(3));
        Assert.Equal(-1, language);
        WCGSDKAccessMgr.instance.connectSDKToUnity(answer(0));
        Assert.Equal((int)EWCGSupportedLanguageList.Russian, language);

        // Id 99999 was never registered, so only a logged error is expected.
        WCGSDKAccessMgr.instance.connectSDKToUnity("""{"errorcode":0,"callback":99999,"data":""}""");
        Assert.Contains("Get Callback Dealer Error!", errors.ToString());
        WCGSDKAccessMgr.instance.connectSDKToUnity("not json");
        Assert.Contains("Get SDK Return Data Error!", errors.ToString());
    }

    [Fact]
    public void LaunchOnAndroidOpensTheTipOfTheDeviceLanguage()
    {
        Assert.Equal("Launch\n", run(out LANRARIAScene scene, "ru-RU", RuntimePlatform.Android));
        Assert.Equal("RussianTip", scene.openWindows);
        run(out scene, "tr-TR", RuntimePlatform.Android);
        Assert.Equal("TurkishTip", scene.openWindows);
    }

    [Fact]
    public void DesktopAnswersChineseAndIPhoneSendsNothing()
    {
        LANRARIAScene scene;
        // The ru-RU culture is expected to have no effect on these platforms: the English tip
        // opens.
        foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsEditor, RuntimePlatform.OSXEditor, RuntimePlatform.LinuxPlayer })
        {
            run(out scene, "ru-RU", platform);
            Assert.Equal("EnglishTip", scene.openWindows);
        }
        // Empty output means no SDK request was printed, and no window opens.
        Assert.Equal("", run(out scene, "ru-RU", RuntimePlatform.IPhonePlayer));
        Assert.Equal("none", scene.openWindows);
    }

    [Fact]
    public void ValidEmailIsSentAndTheTipStaysOpen()
    {
        string events = run(out LANRARIAScene scene, "en-US", RuntimePlatform.Android, "player@mail.example");
        Assert.Equal("Launch\nInputEmail\nClickOK player@mail.example\nEmailSuccess player@mail.example\n", events);
        Assert.Equal("EnglishTip", scene.openWindows);
    }

    [Fact]
    public void InvalidEmailOpensTheErrorWindow()
    {
        foreach ((string line, string email) in new[] { ("not-an-email", " not-an-email"), ("", "") })
        {
            string events = run(out LANRARIAScene scene, "en-US", RuntimePlatform.Android, line);
            Assert.Equal("Launch\nInputEmail\nClickOK" + email + "\nEmailError" + email + "\n", events);
            Assert.Equal("EnglishErrTip", scene.openWindows);
        }
    }

    [Fact]
    public void ErrorWindowButtonOpensTheTipAgain()
    {
        // With the error window open, play clicks its button whatever the line says, which brings
        // the tip back.
        run(out LANRARIAScene scene, "en-US", RuntimePlatform.Android, "not-an-email", "back");
        Assert.Equal("EnglishTip", scene.openWindows);
    }
}
