/*
 * Checks the main form right after start: its title, the 33 offsets from GMT -12 to GMT +13, and
 * the offset and daylight saving box restored from the schedule header. It also checks that all
 * three panels are hidden and that there are two top-level menu items.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRestoresTheSavedOffsetAndDst()
    {
        using (Running program = new Running(Running.WithHeader("GMT +2", "yes")))
        {
            Assert.Equal("FIFA 2010", program.Read(() => program.Form.Text));
            string[] offsets = program.Read(() => program.Get<ComboBox>("__main_combobox1").Items.Cast<string>().ToArray());
            Assert.Equal(33, offsets.Length);
            Assert.Equal("GMT -12", offsets[0]);
            Assert.Equal("GMT +13", offsets[32]);
            // Index 15 is GMT +2, the header's offset.
            Assert.Equal(15, program.Read(() => program.Get<ComboBox>("__main_combobox1").SelectedIndex));
            Assert.True(program.Read(() => program.Get<CheckBox>("__main_checkbox1").Checked));
            Assert.False(program.Visible("__main_panel1") || program.Visible("__main_panel2") || program.Visible("__main_panel3"));
            Assert.Equal(new[] { "Menu", "Schedule" }, program.Read(() => program.Form.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Text).ToArray()));
        }
    }

    [Fact]
    public void StartWithoutScheduleSelectsNothing()
    {
        using (Running program = new Running(null))
        {
            // Without a schedule nothing is selected, the box stays clear and no other form or
            // dialog opens.
            Assert.Equal(-1, program.Read(() => program.Get<ComboBox>("__main_combobox1").SelectedIndex));
            Assert.False(program.Read(() => program.Get<CheckBox>("__main_checkbox1").Checked));
            Assert.True(program.Read(() => Application.OpenForms.Count) == 1);
        }
    }
}
