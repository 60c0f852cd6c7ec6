/*
 * Drives the add and remove buttons against the tab-separated calendar file and checks its lines
 * afterwards. Each test starts a Running program over a chosen schedule, raises a button click
 * with a preset dialog answer and reads back Running.Calendar, whose sixth field is the
 * appointment subject. The checks cover the line format, replacing rather than duplicating matches
 * on a second add, keeping unrelated lines, and recovery after a failed add.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class CalendarTests
{
    /// <summary>
    /// A six-field calendar line that no schedule names, used to prove that add and remove leave
    /// other appointments exactly as they were.
    /// </summary>
    const string Unrelated = "06/20/2010 09:00\t30\tFalse\t0\t\tDentist";

    /// <summary>
    /// Field index 5 is the subject, so a line with fewer than six fields would throw here.
    /// </summary>
    static string[] Subjects => File.ReadAllLines(Running.Calendar).Select(line => line.Split('\t')[5]).ToArray();

    /// <summary>
    /// Single throws unless exactly one line ends with that subject, so every lookup also checks
    /// against duplicates.
    /// </summary>
    static string Line(string subject) => File.ReadAllLines(Running.Calendar).Single(line => line.EndsWith("\t" + subject));

    [Fact]
    public void AddPutsEveryMatchInTheCalendar()
    {
        using (Running program = new Running(Running.WithHeader("GMT +2", "no")))
        {
            // The first message is the Yes/No question, which names the chosen offset; the second
            // is the result.
            string[] messages = program.Raise("__main_imagebutton1", answer: DialogResult.Yes).ToArray();
            Assert.Contains("{GMT +2}", messages[0]);
            Assert.Equal("FIFA 2010 schedule has been added to the calendar", messages[1]);
            // Equal distinct and total counts mean each of the 64 matches appears exactly once.
            Assert.Equal(64, Subjects.Distinct().Count());
            Assert.Equal(64, Subjects.Length);
            // The opener's kickoff is 14:00 at GMT, and adding 2 hours gives 16:00; the other
            // fields are fixed at 120, True, 10 and Private.
            Assert.Equal("06/11/2010 16:00\t120\tTrue\t10\tPrivate\tSouth Africa vs Mexico", Line("South Africa vs Mexico"));
            Assert.Equal("07/11/2010 20:30\t120\tTrue\t10\tPrivate\tW61 vs W62", Line("W61 vs W62"));
        }
    }

    [Fact]
    public void AddingAgainReplacesTheMatchesAndKeepsOtherAppointments()
    {
        using (Running program = new Running())
        {
            File.WriteAllText(Running.Calendar, Unrelated + "\n");
            program.Raise("__main_imagebutton1", answer: DialogResult.Yes);
            program.Choose("GMT +10");
            program.Raise("__main_imagebutton1", answer: DialogResult.Yes);
            // 64 matches plus the unrelated line, so the second add replaced the first set instead
            // of appending to it.
            Assert.Equal(65, Subjects.Distinct().Count());
            Assert.Equal(65, Subjects.Length);
            // 14:00 plus 10 hours reaches 24:00, which rolls over to 00:00 on the next day.
            Assert.StartsWith("06/12/2010 00:00\t", Line("South Africa vs Mexico"));
            Assert.Equal(Unrelated, Line("Dentist"));
        }
    }

    [Fact]
    public void AnsweringNoChangesNothing()
    {
        using (Running program = new Running())
        {
            File.WriteAllText(Running.Calendar, Unrelated + "\n");
            // Each click shows only its question, and answering No writes nothing, so even the
            // trailing newline survives.
            Assert.Single(program.Raise("__main_imagebutton1", answer: DialogResult.No));
            Assert.Single(program.Raise("__main_imagebutton2", answer: DialogResult.No));
            Assert.Equal(Unrelated + "\n", File.ReadAllText(Running.Calendar));
        }
    }

    [Fact]
    public void RemoveTakesOutTheMatchesOfBothSchedules()
    {
        using (Running program = new Running())
        {
            program.Raise("__main_imagebutton1", answer: DialogResult.Yes);
            // The appended line's subject appears only in the old schedule file, so removal must
            // consult both schedules.
            File.AppendAllText(Running.Calendar, Unrelated + "\n" + Unrelated.Replace("Dentist", "Old vs Match") + "\n");
            File.WriteAllText(Running.OldSchedule, Running.Records("GMT", "no", "06/10/2010", "14:00:00", "Old vs Match"));
            string[] messages = program.Raise("__main_imagebutton2", answer: DialogResult.Yes).ToArray();
            Assert.Equal("FIFA 2010 schedule has been removed from the calendar", messages[1]);
            Assert.Equal(new[] { Unrelated }, File.ReadAllLines(Running.Calendar));
        }
    }

    [Fact]
    public void RecordWithoutItsSixthLineIsNotAdded()
    {
        // Truncated holds one full record and one without its sixth line, and only the full one is
        // written.
        using (Running program = new Running(Running.Truncated))
        {
            program.Raise("__main_imagebutton1", answer: DialogResult.Yes);
            Assert.Equal(new[] { "A vs B" }, Subjects);
        }
    }

    [Fact]
    public void AddFailingOnARecordLeavesTheNextAddWorking()
    {
        // The dash-separated date cannot be parsed, so the first add reports an error from its
        // click handler.
        using (Running program = new Running(Running.Records("GMT", "no", "2010-06-11", "14:00:00", "A vs B")))
        {
            Assert.StartsWith("An error occurred on sub __main_imagebutton1_click.", program.Raise("__main_imagebutton1", answer: DialogResult.Yes)[1]);
            // After the failure, a good schedule must still add all 64 matches, so the failed
            // attempt may leave nothing behind that blocks the next one.
            File.WriteAllText(Running.Schedule, Running.Shipped);
            Assert.Equal("FIFA 2010 schedule has been added to the calendar", program.Raise("__main_imagebutton1", answer: DialogResult.Yes)[1]);
            Assert.Equal(64, Subjects.Length);
        }
    }
}
