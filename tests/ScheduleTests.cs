/*
 * Opens the match list and checks the rows it builds from the schedule under each offset and the
 * daylight saving box. Every match fills four rows: a numbered date with a 12-hour time, the
 * subject, the group and venue, and a dashed separator, so match n starts at row 4·(n−1). Kickoff
 * times shift by the offset, plus one hour when the box is ticked, and the date moves a day
 * forward or back when the sum crosses midnight. Saving rewrites the offset and "yes"/"no" header
 * and leaves the match lines untouched, and a restart reads that header back.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ScheduleTests
{
    [Fact]
    public void ScheduleListsEveryMatchInTheChosenOffset()
    {
        using (Running program = new Running(Running.WithHeader("GMT +2", "no")))
        {
            // Opening the list raises no message box.
            Assert.Empty(program.Raise("__main_menu2"));
            Assert.True(program.Visible("__main_panel1"));
            string[] rows = program.Rows;
            Assert.Equal(new[] { "1) on 06/11/2010 at 04:00 PM", "South Africa vs Mexico", "Group A - JNB-SC", "----------------------------" }, rows.Take(4));
            Assert.Equal(64 * 4, rows.Length);
            // Row 63*4+1 is the subject of the 64th and last match.
            Assert.Equal("W61 vs W62", rows[63 * 4 + 1]);
        }
    }

    [Fact]
    public void OffsetChangeRebuildsTheOpenListOnly()
    {
        using (Running program = new Running(Running.WithHeader("GMT +2", "no")))
        {
            program.Raise("__main_menu2");
            // With the list open, the new offset rebuilds it at once: 14:00 plus 10 hours gives
            // midnight of the next day.
            program.Choose("GMT +10");
            Assert.Equal("1) on 06/12/2010 at 12:00 AM", program.Rows[0]);
            program.Raise("__main_imagebutton5");
            Assert.False(program.Visible("__main_panel1"));
            // With the list closed, the offset change does not rebuild it, so the rows still show
            // the GMT +10 times.
            program.Choose("GMT +2");
            Assert.Equal("1) on 06/12/2010 at 12:00 AM", program.Rows[0]);
        }
    }

    [Fact]
    public void DstBoxRebuildsTheListAnHourLater()
    {
        using (Running program = new Running(Running.WithHeader("GMT -12", "no")))
        {
            program.Raise("__main_menu2");
            // Row 8 is the first row of the third match, which kicks off at 11:30 at GMT on the
            // day after the opener; minus 12 hours lands at 23:30 the evening before.
            Assert.Equal("3) on 06/11/2010 at 11:30 PM", program.Rows[8]);
            // Ticking the box adds one hour, so 02:00 becomes 03:00 and 23:30 crosses into the
            // next day at 00:30.
            program.Raise("__main_checkbox1");
            Assert.True(program.Read(() => program.Get<CheckBox>("__main_checkbox1").Checked));
            Assert.Equal("1) on 06/11/2010 at 03:00 AM", program.Rows[0]);
            Assert.Equal("3) on 06/12/2010 at 12:30 AM", program.Rows[8]);
        }
    }

    [Fact]
    public void SaveWritesTheHeaderAndKeepsTheMatches()
    {
        // The first two lines of a schedule are the offset and the daylight saving flag; the rest
        // are match records.
        string[] matches = Running.Shipped.Split('\n').Skip(2).ToArray();
        string restart;
        using (Running program = new Running())
        {
            program.Raise("__main_menu2");
            program.Choose("GMT +2");
            program.Raise("__main_checkbox1");
            Assert.Equal(new[] { "GMT & DLS data have been saved" }, program.Raise("__main_imagebutton8"));
            // The saved file may begin with a byte order mark, which is stripped before comparing.
            string[] saved = File.ReadAllText(Running.Schedule).TrimStart('\uFEFF').Split('\n');
            Assert.Equal(new[] { "GMT +2", "yes" }, saved.Take(2));
            Assert.Equal(matches, saved.Skip(2));
            // Saving leaves no Bkb.txt behind in the program folder.
            Assert.False(File.Exists(Path.Combine(Running.Folder, "Bkb.txt")));
            // A second save replaces the header again without repeating the match lines.
            program.Choose("GMT +3");
            program.Raise("__main_imagebutton8");
            saved = File.ReadAllText(Running.Schedule).TrimStart('\uFEFF').Split('\n');
            Assert.Equal(new[] { "GMT +3", "yes" }, saved.Take(2));
            Assert.Equal(matches, saved.Skip(2));
            restart = File.ReadAllText(Running.Schedule);
        }
        using (Running program = new Running(restart))
        {
            // Index 16 in the offset list is GMT +3, so the restart applied the saved header.
            Assert.Equal(16, program.Read(() => program.Get<ComboBox>("__main_combobox1").SelectedIndex));
            Assert.True(program.Read(() => program.Get<CheckBox>("__main_checkbox1").Checked));
        }
    }

    [Fact]
    public void OffsetsShiftKickoffsAndChangeTheirDayAtThresholds()
    {
        using (Running program = new Running())
        {
            program.Raise("__main_menu2");
            // 14:00 minus 3:30 gives 10:30, so fractional offsets shift the minutes as well.
            program.Choose("GMT -3:30");
            Assert.Equal("1) on 06/11/2010 at 10:30 AM", program.Rows[0]);
            program.Choose("GMT +6:30");
            Assert.Equal("1) on 06/11/2010 at 08:30 PM", program.Rows[0]);
            program.Choose("GMT -12");
            Assert.Equal("3) on 06/11/2010 at 11:30 PM", program.Rows[8]);
            program.Choose("GMT +12");
            Assert.Equal("3) on 06/12/2010 at 11:30 PM", program.Rows[8]);
            program.Choose("GMT +13");
            // The third match at 11:30 plus 13 hours is 00:30, two days after the opener.
            Assert.Equal("3) on 06/13/2010 at 12:30 AM", program.Rows[8]);
            program.Choose("GMT +9:30");
            // 14:00 plus 9:30 is 23:30, the last time before the day changes; plus 10 reaches
            // midnight and the next day.
            Assert.Equal("1) on 06/11/2010 at 11:30 PM", program.Rows[0]);
            program.Choose("GMT +10");
            Assert.Equal("1) on 06/12/2010 at 12:00 AM", program.Rows[0]);
            program.Choose("GMT +5");
            // The second match kicks off at 18:30, so plus 5 gives 23:30 and plus 5:30 gives
            // midnight of the next day.
            Assert.Equal("2) on 06/11/2010 at 11:30 PM", program.Rows[4]);
            program.Choose("GMT +5:30");
            Assert.Equal("2) on 06/12/2010 at 12:00 AM", program.Rows[4]);
        }
    }

    [Fact]
    public void DstMovesKickoffsPastMidnightToTheNextDay()
    {
        // A "yes" header starts with the box ticked, so every time below includes the extra hour.
        string schedule = Running.Records("GMT", "yes", "06/11/2010", "18:30:00", "A vs B", "06/11/2010", "18:00:00", "C vs D", "06/11/2010", "11:30:00", "E vs F");
        using (Running program = new Running(schedule))
        {
            program.Raise("__main_menu2");
            program.Choose("GMT +4:30");
            // 18:30 plus 4:30 plus one hour is 24:00, shown as 12:00 AM the next day.
            Assert.Equal("1) on 06/12/2010 at 12:00 AM", program.Rows[0]);
            program.Choose("GMT +5");
            Assert.Equal("1) on 06/12/2010 at 12:30 AM", program.Rows[0]);
            program.Choose("GMT +5:45");
            Assert.Equal("2) on 06/12/2010 at 12:45 AM", program.Rows[4]);
            program.Choose("GMT -12");
            // 11:30 minus 12 hours plus one hour is 00:30, so the match stays on its own day.
            Assert.Equal("3) on 06/11/2010 at 12:30 AM", program.Rows[8]);
        }
    }

    [Fact]
    public void RecordWithoutItsSixthLineIsNotListed()
    {
        using (Running program = new Running(Running.Truncated))
        {
            Assert.Empty(program.Raise("__main_menu2"));
            // Only the complete record is listed, and the truncated one adds no rows.
            Assert.Equal(new[] { "1) on 06/11/2010 at 02:00 PM", "A vs B", "Group A - JNB-SC", "----------------------------" }, program.Rows);
        }
    }

    [Fact]
    public void MissingScheduleLeavesTheListEmpty()
    {
        // With no schedule file, the list opens empty and no error is shown.
        using (Running program = new Running(null))
        {
            Assert.Empty(program.Raise("__main_menu2"));
            Assert.True(program.Visible("__main_panel1"));
            Assert.Empty(program.Rows);
        }
    }
}
