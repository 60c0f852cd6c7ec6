using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program started as Main starts it, on an STA thread, with a FIFA_2010.txt of the test's
/// own in its folder (none for null). Events are raised on the controls on the program's thread.
/// </summary>
sealed class Running : IDisposable
{
    public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
    public static readonly string Schedule = Path.Combine(Folder, "FIFA_2010.txt");
    public static readonly string Shipped = File.ReadAllText(Path.Combine(Folder, "shipped", "FIFA_2010.txt"));
    public static readonly string Calendar = Path.Combine(Folder, "Appointments.txt");
    public static readonly string OldSchedule = Path.Combine(Folder, "FIFA_2010_OLD.txt");
    readonly Thread thread;
    public readonly CEnhancedForm Form;
    public readonly b4p App;

    public Running() : this(Shipped)
    {
    }

    public Running(string schedule)
    {
        File.Delete(Calendar);
        File.Delete(OldSchedule);
        if (schedule == null) File.Delete(Schedule);
        else File.WriteAllText(Schedule, schedule);
        thread = new Thread(() => new b4p(new string[0]));
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Form = Wait(() => OpenForms().OfType<CEnhancedForm>().FirstOrDefault(form => form.Visible));
        App = (b4p)typeof(CEnhancedForm).GetField("program", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        Do(() => { });
    }

    /// <summary>
    /// Two matches, the second without its sixth line.
    /// </summary>
    public const string Truncated = "GMT\nno\n1\n06/11/2010\n14:00:00\nA vs B\nGroup A - JNB-SC\n\n2\n06/11/2010\n18:30:00\nC vs D\nGroup A - JNB-SC\n";

    /// <summary>
    /// The shipped schedule under another header.
    /// </summary>
    public static string WithHeader(string offset, string dst)
    {
        return offset + "\n" + dst + "\n" + Shipped.Substring(7);
    }

    /// <summary>
    /// A schedule file: the two header lines, then per match its number, date, kickoff, name and
    /// second line, each record closed by a blank line, and the closing record.
    /// </summary>
    public static string Records(string offset, string dst, params string[] matches)
    {
        string text = offset + "\n" + dst + "\n";
        for (int i = 0; i < matches.Length; i += 3)
        {
            text += (i / 3 + 1) + "\n" + matches[i] + "\n" + matches[i + 1] + "\n" + matches[i + 2] + "\nGroup A - JNB-SC\n\n";
        }
        return text + "\n07/11/2010\n18:30:00\n\n\n@eof@\n";
    }

    public bool Ended => thread.Join(10000);

    public T Get<T>(string name) => (T)App.htControls[name];

    public void Do(Action action) => Form.Invoke(action);

    public T Read<T>(Func<T> read) => (T)Form.Invoke(read);

    public bool Visible(string name) => Read(() => Get<Control>(name).Visible);

    public string[] Rows => Read(() => Get<ListBox>("__main_listbox1").Items.Cast<string>().ToArray());

    /// <summary>
    /// Raises the control's own event (menu click, or OnClick, OnMouseDown, OnMouseUp) and answers
    /// every message box it opens; gives the boxes' texts.
    /// </summary>
    public List<string> Raise(string name, string on = "OnClick", DialogResult answer = DialogResult.OK)
    {
        return Run(() =>
        {
            object control = Get<object>(name);
            if (control is MenuItem) ((MenuItem)control).PerformClick();
            else control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { on == "OnClick" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }, answer);
    }

    public List<string> Choose(string offset)
    {
        return Run(() => Get<ComboBox>("__main_combobox1").SelectedItem = offset, DialogResult.OK);
    }

    /// <summary>
    /// Runs the action on the program's thread and answers every message box it opens, until it
    /// returns.
    /// </summary>
    List<string> Run(Action action, DialogResult answer)
    {
        IAsyncResult done = Form.BeginInvoke(action);
        List<string> texts = new List<string>();
        for (int i = 0; !done.AsyncWaitHandle.WaitOne(20); i++)
        {
            if (i == 3000) throw new TimeoutException();
            Form box = OpenForms().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
            if (box == null) continue;
            texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.Invoke((Action)(() => box.DialogResult = answer));
            Wait(() => !OpenForms().Contains(box));
        }
        return texts;
    }

    static Form[] OpenForms()
    {
        try
        {
            return Application.OpenForms.Cast<Form>().ToArray();
        }
        catch (InvalidOperationException)
        {
            return new Form[0];
        }
    }

    static T Wait<T>(Func<T> found)
    {
        for (int i = 0; i < 1000; i++)
        {
            T value = found();
            if (!EqualityComparer<T>.Default.Equals(value, default(T))) return value;
            Thread.Sleep(20);
        }
        throw new TimeoutException();
    }

    public void Dispose()
    {
        if (thread.IsAlive) Form.BeginInvoke((Action)Form.Close);
        thread.Join(10000);
        File.WriteAllText(Schedule, Shipped);
        File.Delete(Calendar);
        File.Delete(OldSchedule);
    }
}
