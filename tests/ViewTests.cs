/*
 * Raises clicks, menu items and mouse events, then checks which panels and buttons are visible,
 * along with the next-game message, exit and the error dialog. Panel 2 holds the group images and
 * is toggled by imagebutton3, while menu4 opens panel 3 and hides the other two. A handler that
 * throws shows one message ending in "Continue?": Yes keeps the program running, while No ends it
 * and closes all its streams.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ViewTests
{
    [Fact]
    public void ButtonsAndMenuSwitchTheViews()
    {
        using (Running program = new Running())
        {
            // imagebutton3 toggles panel2: the first click shows it and the second hides it.
            program.Raise("__main_imagebutton3");
            Assert.True(program.Visible("__main_panel2"));
            program.Raise("__main_imagebutton3");
            Assert.False(program.Visible("__main_panel2"));
            program.Raise("__main_menu4");
            Assert.True(program.Visible("__main_panel3"));
            Assert.False(program.Visible("__main_panel1") || program.Visible("__main_panel2"));
            program.Raise("__main_imagebutton4");
            Assert.False(program.Visible("__main_panel3"));
            program.Raise("__main_imagebutton3");
            // imagebutton6 also hides panel2.
            program.Raise("__main_imagebutton6");
            Assert.False(program.Visible("__main_panel2"));
        }
    }

    [Fact]
    public void PressedButtonsHideOverTheirImageAndStillClick()
    {
        using (Running program = new Running())
        {
            foreach (string button in new[] { "__main_imagebutton1", "__main_imagebutton2", "__main_imagebutton3", "__main_imagebutton9", "__main_imagebutton10" })
            {
                // Pressing hides the button over its image until the mouse is released.
                program.Raise(button, "OnMouseDown");
                Assert.False(program.Visible(button));
                // A click while the button is pressed still works: imagebutton3 opens panel2,
                // which is still open after the loop.
                if (button == "__main_imagebutton3") program.Raise(button);
                if (button == "__main_imagebutton9") Assert.Equal(new[] { "There are no more games today!" }, program.Raise(button));
                program.Raise(button, "OnMouseUp");
                Assert.True(program.Visible(button));
            }
            Assert.True(program.Visible("__main_panel2"));
        }
    }

    [Fact]
    public void NextGameNamesTheMatchesOfTodayNotYetStarted()
    {
        // The 00:00 record must already lie in the past, so during the first minute of the day the
        // test waits a minute first.
        if (DateTime.Now.ToString("HH:mm") == "00:00") System.Threading.Thread.Sleep(60000);
        // Dates use the same month/day/year form as the schedule records.
        string today = DateTime.Now.ToString("MM/dd/yyyy", Dbasic.b4p.cul);
        string tomorrow = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy", Dbasic.b4p.cul);
        using (Running program = new Running(Running.Records("GMT", "no", today, "00:00:00", "Earlier vs Today", today, "23:59:00", "Later vs Today", tomorrow, "23:59:00", "Tomorrow vs Match")))
        {
            // Only today's match that has not yet started is named; earlier and tomorrow's matches
            // are skipped, and the closing message always follows.
            Assert.Equal(new[] { "Later vs Today", "There are no more games today!" }, program.Raise("__main_imagebutton9"));
        }
        using (Running program = new Running())
        {
            // The default schedule has no match today, so only the closing message appears.
            Assert.Equal(new[] { "There are no more games today!" }, program.Raise("__main_imagebutton9"));
        }
    }

    [Fact]
    public void ExitClosesTheProgram()
    {
        using (Running program = new Running())
        {
            program.Raise("__main_menu2");
            program.Raise("__main_menu5");
            Assert.True(program.Ended);
            // Exiting empties the program's control and stream tables.
            Assert.Empty(program.App.htControls);
            Assert.Empty(program.App.htStreams);
        }
    }

    [Fact]
    public void FailingHandlerAsksWhetherToContinue()
    {
        string schedule = Running.Records("GMT", "no", "2010-06-11", "14:00:00", "A vs B");
        using (Running program = new Running(schedule))
        {
            // The dash-separated date makes the list handler throw, and the message names the
            // handler and includes the exception text.
            string message = Assert.Single(program.Raise("__main_menu2", answer: DialogResult.Yes));
            Assert.StartsWith("An error occurred on sub __main_menu2_click.\r\n\r\n", message);
            Assert.EndsWith("\r\nContinue?", message);
            Assert.Contains("DateTime", message);
            // Answering Yes keeps the program running with the list panel already shown.
            Assert.True(program.Visible("__main_panel1"));
            File.WriteAllText(Running.Schedule, Running.Shipped);
            // With a valid schedule, the same handler runs again without error.
            Assert.Empty(program.Raise("__main_menu2"));
            Assert.Equal(64 * 4, program.Rows.Length);
        }
        using (Running program = new Running(schedule))
        {
            // Answering No ends the program and closes its streams.
            Assert.Single(program.Raise("__main_menu2", answer: DialogResult.No));
            Assert.True(program.Ended);
            Assert.Empty(program.App.htStreams);
        }
    }
}
