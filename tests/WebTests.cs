/*
 * Checks which browser each link button starts and which address it passes, by installing a
 * recording script under browser names in /Windows. Browsers moves any existing files at those
 * names aside and copies the shipped script to the requested names. It points the script at a
 * record file through an environment variable, and its Dispose deletes the copies and puts the
 * saved files back. Group images, matches and donate need OperaL.exe, the site button falls back
 * to iexplore.exe, and a missing browser produces a warning instead. Browsers are looked up on
 * each click, so one test can swap them while the program keeps running.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

/// <summary>
/// The browser stand-in installed at the given names in /Windows for one test, recording into a
/// file of its own; what was there is put back afterwards.
/// </summary>
sealed class Browsers : IDisposable
{
    /// <summary>
    /// Both browser names the program looks for; Dispose clears and restores both, whichever were
    /// installed.
    /// </summary>
    static readonly string[] Paths = { "/Windows/OperaL.exe", "/Windows/iexplore.exe" };
    static readonly string Record = Path.Combine(Running.Folder, "browser.txt");

    public Browsers(params string[] names)
    {
        Directory.CreateDirectory("/Windows");
        // Existing files are kept as .saved so that Dispose can bring them back.
        foreach (string path in Paths.Where(File.Exists)) File.Move(path, path + ".saved");
        foreach (string name in names) File.Copy(Path.Combine(Running.Folder, "shipped", "browser.sh"), "/Windows/" + name);
        // An old record would count toward Addresses, so it is removed first.
        File.Delete(Record);
        Environment.SetEnvironmentVariable("BROWSER_RECORD", Record);
    }

    /// <summary>
    /// The addresses recorded once there are that many.
    /// </summary>
    public string[] Addresses(int count)
    {
        // Polls up to 250 times at 20 ms, about five seconds, because the started browser runs on
        // its own and writes later.
        for (int i = 0; i < 250 && (!File.Exists(Record) || File.ReadAllLines(Record).Length < count); i++) Thread.Sleep(20);
        // Fewer lines than count come back if the wait runs out, and none if nothing was recorded.
        return File.Exists(Record) ? File.ReadAllLines(Record) : new string[0];
    }

    public void Dispose()
    {
        foreach (string path in Paths)
        {
            File.Delete(path);
            if (File.Exists(path + ".saved")) File.Move(path + ".saved", path);
        }
        File.Delete(Record);
    }
}

public class WebTests
{
    const string Standings = "http://www.fifa.com/worldcup/standings/";

    [Fact]
    public void GroupImagesOpenTheStandingsInOpera()
    {
        using (Browsers browsers = new Browsers("OperaL.exe"))
        using (Running program = new Running())
        {
            program.Raise("__main_imagebutton3");
            // Images 4 through 11 each open the same standings page and show no message.
            for (int image = 4; image <= 11; image++) Assert.Empty(program.Raise("__main_image" + image));
            Assert.Equal(Enumerable.Repeat(Standings, 8), browsers.Addresses(8));
        }
    }

    [Fact]
    public void MatchesButtonOpensTheMatchesPage()
    {
        using (Browsers browsers = new Browsers("OperaL.exe"))
        using (Running program = new Running())
        {
            Assert.Empty(program.Raise("__main_imagebutton10"));
            Assert.Equal(new[] { "http://www.fifa.com/worldcup/matches/" }, browsers.Addresses(1));
        }
    }

    [Fact]
    public void WithoutOperaTheLinksWarnAndStartNothing()
    {
        using (Browsers browsers = new Browsers("iexplore.exe"))
        using (Running program = new Running())
        {
            Assert.Equal(new[] { "Opera Mobile browsers dose not exist!" }, program.Raise("__main_image4"));
            Assert.Equal(new[] { "Opera Mobile browsers dose not exist!" }, program.Raise("__main_imagebutton10"));
            // Waits the full time and expects no record, proving that nothing was started.
            Assert.Empty(browsers.Addresses(1));
        }
    }

    [Fact]
    public void SiteButtonFallsBackToIexplore()
    {
        using (Running program = new Running())
        {
            using (Browsers browsers = new Browsers("iexplore.exe"))
            {
                Assert.Empty(program.Raise("__main_imagebutton7"));
                Assert.Equal(new[] { "http://worldcup-schedule.example/" }, browsers.Addresses(1));
            }
            using (Browsers browsers = new Browsers())
            {
                // With neither browser installed, the site button only warns.
                Assert.Equal(new[] { "There are no internet browsers available!" }, program.Raise("__main_imagebutton7"));
            }
        }
    }

    [Fact]
    public void DonateOpensPaypalAndAlwaysThanks()
    {
        const string Thanks = "Thank you for your donation, please donate to donations@worldcup-schedule.example through PayPal.com";
        using (Running program = new Running())
        {
            using (Browsers browsers = new Browsers("OperaL.exe"))
            {
                Assert.Equal(new[] { Thanks }, program.Raise("__main_imagebutton11"));
                Assert.Equal(new[] { "https://www.paypal.com/" }, browsers.Addresses(1));
            }
            using (Browsers browsers = new Browsers())
            {
                // The thank-you message follows even when no browser could be opened.
                Assert.Equal(new[] { "There are no internet browsers available!", Thanks }, program.Raise("__main_imagebutton11"));
            }
        }
    }
}
