/*
 * Runs a handheld-device schedule viewer for a football tournament. It builds its panels, buttons
 * and menus in code, reads a line-based schedule text file next to the executable, and shifts each
 * kickoff by the time zone chosen in a combo box, plus an optional daylight-saving hour. Main
 * creates one b4p. Its constructor calls initialize, which registers every control in htControls
 * and every handler delegate in htSubs, then runs the start handler and the message loop. The
 * schedule file has two header lines (saved zone text and a yes/no flag) followed by six-line
 * records. Each handler opens the file under a key in htStreams and closes and removes it when
 * done, and ShowError closes whatever a failing handler left open. The handlers also share the
 * dateFormat and timeFormat fields and use the text of label1 as a yes/no flag.
 */
using System;
using System.Collections;
using Dbasic.EnhancedControls;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Text;

namespace Dbasic
{
    /// <summary>
    /// Holds every control, the shared control and stream tables, and all event handlers. Main
    /// creates one instance per run, and it lives for the whole message loop that its own
    /// constructor starts.
    /// </summary>
    public class b4p
    {
        /// <summary>
        /// The exit menu and ShowError close this form when it is set. When it is null, the exit
        /// menu falls back to CloseProgram instead.
        /// </summary>
        public CEnhancedForm mainForm;
        /// <summary>
        /// The form handed to Application.Run at the end of the constructor. CloseProgram sets it
        /// to null.
        /// </summary>
        public CEnhancedForm shownForm;
        /// <summary>
        /// Shared helper that attaches run-time events to objects that are not IEnhancedControl. It
        /// also owns htShemotAzamim, the table the calendar handlers register their collection and
        /// appointment objects in.
        /// </summary>
        public CEnhancedObject CEnhancedObject;
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public Comparer caseCompare;
        public CCompareNumbers numbersCompare;
        /// <summary>
        /// Fixed en-US culture with user overrides turned off. Every tick count in the handlers is
        /// written with ToString(cul) and read back with double.Parse(..., cul), and 'hh:mm tt'
        /// formats with it give AM/PM. The round trips therefore give the same text whatever the
        /// device's regional settings are.
        /// </summary>
        public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
        /// <summary>
        /// Once true, ShowError returns at once without showing a dialog. Errors raised while the
        /// program is shutting down therefore bring up no further questions.
        /// </summary>
        public bool quitFlag;
        Other Other;
        public Color transColor = Color.Violet;
        public SolidBrush foreBrush = new SolidBrush(Color.Violet);
        string[] localVars;
        /// <summary>
        /// Pattern used to parse the record dates and to format them back. The schedule handlers
        /// set it to the same MM/dd/yyyy value for every record, so parsing and formatting stay
        /// symmetric.
        /// </summary>
        public string dateFormat;
        /// <summary>
        /// Pattern used to parse kickoff times and to format them. The schedule handlers switch it
        /// between 'HH:mm:ss' and 'hh:mm tt' within every record, so after any of them has run it
        /// no longer holds the startup value.
        /// </summary>
        public string timeFormat;
        /// <summary>
        /// Folder of the running assembly, set in the constructor. The schedule file, the old
        /// schedule file and the temporary save file are all located through it.
        /// </summary>
        public string b4pdir;
        /// <summary>
        /// Maps handler names to their delegates. A name is the control name, an underscore and the
        /// event name. initialize fills it once, and Hashtable.Add throws if the same name is added
        /// twice.
        /// </summary>
        public Hashtable htSubs = new Hashtable();
        /// <summary>
        /// Holds the text 'true' or 'false', not a bool. The constructor decides which.
        /// </summary>
        string cPPC;
        /// <summary>
        /// Every control, menu and calendar object, keyed by its name string. Code that replaces an
        /// object under a name calls Remove before Add, because Add throws on an existing key;
        /// Remove on a missing key does nothing.
        /// </summary>
        public Hashtable htControls = new Hashtable();
        /// <summary>
        /// The thread that ran the constructor, which is also the thread that then runs the message
        /// loop.
        /// </summary>
        public System.Threading.Thread tdRunning;
        public System.Exception lastError;
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        /// <summary>
        /// Open readers and writers, keyed by strings such as '_main_c1'. A handler adds its stream
        /// here, then closes and removes it when done. ShowError and CloseProgram close and clear
        /// whatever entries are left.
        /// </summary>
        public Hashtable htStreams = new Hashtable();
        /// <summary>
        /// Command-line arguments that Main passes in, kept by the constructor.
        /// </summary>
        string[] var__main_args;
        Random rnd = new Random();
        /// <summary>
        /// Entry point. All work happens inside the constructor, including the message loop, so
        /// Main returns only after the form closes or startup fails.
        /// </summary>
        static void Main(string[] args)
        {
            new b4p(args);
        }
        /// <summary>
        /// Attaches a named handler to a control's event at run time. A control that implements
        /// IEnhancedControl does this itself. Anything else goes to CEnhancedObject with the object
        /// and its name, including a name that is not in htControls, for which the indexer yields
        /// null.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName)
        {
            if (htControls[name] is IEnhancedControl)
            {
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            }
            else
            {
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
            }
        }
        /// <summary>
        /// Equality used by the handlers' string comparisons. An empty string and '0' count as
        /// equal in either order: CompareEqual('', '0') and CompareEqual('0', '') are both true.
        /// Every other pair needs identical text.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide)
        {
            if ((lSide == "" & rSide == "0") | (lSide == "0" & rSide == "")) return true;
            return lSide == rSide;
        }
        /// <summary>
        /// One-sided version of CompareEqual: only an empty left side matches a right side of '0'.
        /// LCompareEqual('', '0') is true, but LCompareEqual('0', '') is false. The schedule loops
        /// use it to test for the end marker and for kickoff times.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide)
        {
            if (lSide == "" & rSide == "0") return true;
            return lSide == rSide;
        }
        /// <summary>
        /// Mirror of LCompareEqual: only a left side of '0' matches an empty right side.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide)
        {
            if (lSide == "0" & rSide == "") return true;
            return lSide == rSide;
        }
        /// <summary>
        /// Common error path for every handler. It restores the cursor and closes all streams.
        /// Unless the program is already quitting, it then pauses running timers while a Yes/No
        /// dialog is open. It returns true when the program is quitting (already flagged, or the
        /// user chose No) and false when the user chooses to continue; the handlers here ignore
        /// that value.
        /// </summary>
        public bool ShowError(System.Exception ex, string subName)
        {
            Cursor.Current = Cursors.Default;
            // Closes the files a failing handler left open, so the next handler can open them
            // again under the same keys.
            foreach (DictionaryEntry entry in htStreams)
            {
                ((IStream)entry.Value).Close();
            }
            htStreams.Clear();
            // With quitFlag already set, it returns true before any timer handling or dialog, so
            // the streams are still closed but nothing more happens.
            if (quitFlag) return true;
            // Only timers that were running are collected. The resume loop below then turns back
            // on exactly those and leaves already-stopped ones off.
            ArrayList stoppedTimers = new ArrayList();
            foreach (DictionaryEntry entry in htControls)
            {
                object control = entry.Value;
                if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled)
                {
                    ((System.Windows.Forms.Timer)control).Enabled = false;
                    stoppedTimers.Add(control);
                }
            }
            // The dialog is modal. The collected timers stay disabled for as long as it is open,
            // so their ticks cannot raise more handlers behind it.
            if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                // quitFlag is set before the main form is closed. Any error raised during the
                // close therefore returns straight away from ShowError without a second dialog.
                quitFlag = true;
                // With no main form set, choosing No only sets the flag and returns true, and the
                // paused timers stay off.
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                return true;
            }
            // Timers resume only after Yes. The handler that failed does not resume; its catch
            // block returns right after this call.
            foreach (System.Windows.Forms.Timer timer in stoppedTimers)
            {
                timer.Enabled = true;
            }
            return false;
        }
        /// <summary>
        /// Tears the run down. It sets the quit flag, drops shownForm, clears htShemotAzamim and
        /// closes every stream. It then goes through every control, closing secondary forms and
        /// disabling timers before disposing each one, and finally empties htControls.
        /// </summary>
        public void CloseProgram()
        {
            quitFlag = true;
            shownForm = null;
            if (CEnhancedObject.htShemotAzamim != null)
            {
                CEnhancedObject.htShemotAzamim.Clear();
            }
            foreach (DictionaryEntry entry in htStreams)
            {
                ((IStream)entry.Value).Close();
            }
            htStreams.Clear();
            foreach (DictionaryEntry entry in htControls)
            {
                object control = entry.Value;
                // The main form is left out of this Close call, while every other CEnhancedForm in
                // the table is closed.
                if (control is CEnhancedForm && control != mainForm)
                {
                    ((CEnhancedForm)control).Close();
                }
                else if (control is System.Windows.Forms.Timer)
                {
                    ((System.Windows.Forms.Timer)control).Enabled = false;
                }
                // Every entry that implements IDisposable is disposed here, including a registered
                // mainForm. An exception from any one Dispose is swallowed, so the loop still
                // reaches the remaining controls.
                try
                {
                    if (control != null && control is IDisposable)
                    {
                        ((IDisposable)control).Dispose();
                    }
                }
                catch
                {
                }
            }
            // After the loop the table is emptied, so later lookups by name find nothing.
            htControls.Clear();
            GC.Collect();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Signature for handlers that take no arguments. The handlers in this class return an
        /// empty string.
        /// </summary>
        public delegate string del0();
        #region events declerations
        /// <summary>
        /// One field per control, named the way the handler keys in htSubs are built. initialize
        /// assigns all of them except the last three. The appointment and collection fields are
        /// created on demand by the calendar handlers.
        /// </summary>
        private CEnhancedForm __main_form1;
        private CEnhancedPanel __main_panel3;
        private CEnhancedImageButton __main_imagebutton11;
        private CEnhancedImageButton __main_imagebutton7;
        private CEnhancedImage __main_image13;
        private CEnhancedImageButton __main_imagebutton4;
        private CEnhancedLabel __main_label9;
        private CEnhancedLabel __main_label8;
        private CEnhancedLabel __main_label7;
        private CEnhancedLabel __main_label6;
        private CEnhancedLabel __main_label5;
        private CEnhancedPanel __main_panel2;
        private CEnhancedImage __main_image14;
        private CEnhancedImageButton __main_imagebutton6;
        private CEnhancedImage __main_image11;
        private CEnhancedImage __main_image10;
        private CEnhancedImage __main_image9;
        private CEnhancedImage __main_image8;
        private CEnhancedImage __main_image7;
        private CEnhancedImage __main_image6;
        private CEnhancedImage __main_image5;
        private CEnhancedImage __main_image4;
        private CEnhancedPanel __main_panel1;
        private CEnhancedImageButton __main_imagebutton8;
        private CEnhancedImage __main_image12;
        private CEnhancedImageButton __main_imagebutton5;
        private CEnhancedCombo __main_combobox1;
        private CEnhancedCheckBox __main_checkbox1;
        private CEnhancedListBox __main_listbox1;
        private CEnhancedLabel __main_label4;
        private CEnhancedLabel __main_label3;
        private CEnhancedLabel __main_label2;
        private CEnhancedImageButton __main_imagebutton3;
        private CEnhancedImage __main_image3;
        private CEnhancedImageButton __main_imagebutton2;
        private CEnhancedImage __main_image2;
        private CEnhancedImageButton __main_imagebutton1;
        private CEnhancedImage __main_image1;
        private CEnhancedLabel __main_label1;
        private CEnhancedLabel __main_label13;
        private CEnhancedImageButton __main_imagebutton9;
        private CEnhancedImage __main_image15;
        private CEnhancedLabel __main_label10;
        private CEnhancedImageButton __main_imagebutton10;
        private CEnhancedImage __main_image16;
        private CEnhancedMenu __main_menu1;
        private CEnhancedMenu __main_menu4;
        private CEnhancedMenu __main_menu5;
        private CEnhancedMenu __main_menu2;
        /// <summary>
        /// Signatures for handlers taking one to three strings. The combo box's selection handler
        /// is registered with del2 for its index and value arguments.
        /// </summary>
        public delegate string del1(string a);
        public delegate string del2(string a,string b);
        public delegate string del3(string a,string b,string c);
        private Dbasic.Email.Appointment __main_appointment;
        private Dbasic.Email.PimCollection __main_pimcol;
        private Dbasic.BinaryFile.BinaryFile __main_bin;
        #endregion events declerations
        #region initialize
        /// <summary>
        /// Builds the whole user interface in a fixed order. The handler delegates come first. Then
        /// each control is created, configured, given its events, added to its parent's Controls
        /// and registered in htControls under its name. A parent is always created before its
        /// children, because each child is added straight to the parent's Controls collection.
        /// </summary>
        private void initialize()
        {
            // The key is the handler's own name. The delegate type must match the handler's
            // parameters: del2 for the combo box's two strings, del0 for every other handler.
            htSubs.Add("__main_imagebutton10_buttondown", new del0(__main_imagebutton10_buttondown));
            htSubs.Add("__main_combobox1_selectionchanged", new del2(__main_combobox1_selectionchanged));
            htSubs.Add("__main_image10_click", new del0(__main_image10_click));
            htSubs.Add("__main_image9_click", new del0(__main_image9_click));
            htSubs.Add("__main_menu5_click", new del0(__main_menu5_click));
            htSubs.Add("__main_imagebutton6_click", new del0(__main_imagebutton6_click));
            htSubs.Add("__main_imagebutton1_buttonup", new del0(__main_imagebutton1_buttonup));
            htSubs.Add("__main_imagebutton1_click", new del0(__main_imagebutton1_click));
            htSubs.Add("__main_imagebutton9_buttondown", new del0(__main_imagebutton9_buttondown));
            htSubs.Add("__main_imagebutton3_click", new del0(__main_imagebutton3_click));
            htSubs.Add("__main_image8_click", new del0(__main_image8_click));
            htSubs.Add("__main_image7_click", new del0(__main_image7_click));
            htSubs.Add("__main_image4_click", new del0(__main_image4_click));
            htSubs.Add("__main_imagebutton2_click", new del0(__main_imagebutton2_click));
            htSubs.Add("__main_imagebutton5_click", new del0(__main_imagebutton5_click));
            htSubs.Add("__main_image5_click", new del0(__main_image5_click));
            htSubs.Add("__main_imagebutton3_buttonup", new del0(__main_imagebutton3_buttonup));
            htSubs.Add("__main_imagebutton3_buttondown", new del0(__main_imagebutton3_buttondown));
            htSubs.Add("__main_image11_click", new del0(__main_image11_click));
            htSubs.Add("__main_imagebutton4_click", new del0(__main_imagebutton4_click));
            htSubs.Add("__main_imagebutton7_click", new del0(__main_imagebutton7_click));
            htSubs.Add("__main_imagebutton2_buttonup", new del0(__main_imagebutton2_buttonup));
            htSubs.Add("__main_imagebutton10_click", new del0(__main_imagebutton10_click));
            htSubs.Add("__main_imagebutton8_click", new del0(__main_imagebutton8_click));
            htSubs.Add("__main_menu2_click", new del0(__main_menu2_click));
            htSubs.Add("__main_imagebutton1_buttondown", new del0(__main_imagebutton1_buttondown));
            htSubs.Add("__main_imagebutton9_click", new del0(__main_imagebutton9_click));
            htSubs.Add("__main_menu4_click", new del0(__main_menu4_click));
            htSubs.Add("__main_imagebutton9_buttonup", new del0(__main_imagebutton9_buttonup));
            htSubs.Add("__main_image6_click", new del0(__main_image6_click));
            htSubs.Add("__main_app_start", new del0(__main_app_start));
            htSubs.Add("__main_imagebutton10_buttonup", new del0(__main_imagebutton10_buttonup));
            htSubs.Add("__main_imagebutton11_click", new del0(__main_imagebutton11_click));
            htSubs.Add("__main_imagebutton2_buttondown", new del0(__main_imagebutton2_buttondown));
            htSubs.Add("__main_checkbox1_click", new del0(__main_checkbox1_click));
            __main_form1 = new CEnhancedForm(this);
            __main_form1.name = "__main_form1";
            __main_form1.Text = "FIFA 2010";
            // FromArgb(-1) sets all four bytes, alpha included, to 255, giving opaque white. The
            // form's drawing surface is then filled with that color over its full size before the
            // background bitmap is assigned.
            __main_form1.BackColor = Color.FromArgb(-1);
            __main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor), 0,0, __main_form1.Width, __main_form1.Height);
            // Bitmaps are loaded from resources embedded in the assembly by name, not from files
            // next to it.
            __main_form1.MyBitmap = Other.GetBitmapFromResource("b4p.Copy of Back4.PNG");
            __main_form1.AddEvents();
            // The control is registered under the same string as its name field. Every control
            // below follows this pairing, and the name lookups in htControls depend on it.
            htControls.Add("__main_form1", __main_form1);
            // First of three panels with identical bounds: left 3, top 0, 476 by 750. Each covers
            // the others completely, and every handler that shows one panel hides the other two.
            // This one holds the about page.
            __main_panel3 = new CEnhancedPanel(this);
            __main_panel3.name = "__main_panel3";
			__main_panel3.Left = 3;
			__main_panel3.Top = 0;
			__main_panel3.Width = 476;
			__main_panel3.Height = 750;
			// -16777216 is 0xFF000000, opaque black. It is the background of all three panels and
			// of most labels.
			__main_panel3.BackColor = Color.FromArgb(-16777216);
			__main_panel3.Enabled = true;
			__main_panel3.Visible = true;
            __main_panel3.AddEvents();
			__main_form1.Controls.Add(__main_panel3);
            htControls.Add("__main_panel3", __main_panel3);
            // Image button that opens the payment page through __main_imagebutton11_click.
            __main_imagebutton11 = new CEnhancedImageButton(this);
            __main_imagebutton11.name = "__main_imagebutton11";
			__main_imagebutton11.Left = 110;
			__main_imagebutton11.Top = 440;
			__main_imagebutton11.Width = 250;
			__main_imagebutton11.Height = 95;
			__main_imagebutton11.Text = "";
			__main_imagebutton11.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton11.ForeColor = Color.FromArgb(-16777216);
			__main_imagebutton11.imageMode = "cStretchImage";
			__main_imagebutton11.Transparent =  true;
			__main_imagebutton11.Enabled = true;
			__main_imagebutton11.Visible = true;
            __main_imagebutton11.MyBitmap = Other.GetBitmapFromResource("b4p.Donate.PNG");
			__main_imagebutton11.Font = new System.Drawing.Font(__main_imagebutton11.Font.Name, 9,__main_imagebutton11.Font.Style);
            __main_imagebutton11.AddEvents();
			__main_panel3.Controls.Add(__main_imagebutton11);
            htControls.Add("__main_imagebutton11", __main_imagebutton11);
            // Its Text is shown as a 7-point red caption, and its click handler opens the same
            // address.
            __main_imagebutton7 = new CEnhancedImageButton(this);
            __main_imagebutton7.name = "__main_imagebutton7";
			__main_imagebutton7.Left = 15;
			__main_imagebutton7.Top = 380;
			__main_imagebutton7.Width = 440;
			__main_imagebutton7.Height = 50;
			__main_imagebutton7.Text = "http://worldcup-schedule.example/";
			__main_imagebutton7.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton7.ForeColor = Color.FromArgb(-65536);
			__main_imagebutton7.imageMode = "cCenterImage";
			__main_imagebutton7.Transparent =  true;
			__main_imagebutton7.Enabled = true;
			__main_imagebutton7.Visible = true;
			__main_imagebutton7.Font = new System.Drawing.Font(__main_imagebutton7.Font.Name, 7,__main_imagebutton7.Font.Style);
            __main_imagebutton7.AddEvents();
			__main_panel3.Controls.Add(__main_imagebutton7);
            htControls.Add("__main_imagebutton7", __main_imagebutton7);
            // Logo image at the foot of the about panel. The other two panels carry the same
            // bitmap at nearly the same spot.
            __main_image13 = new CEnhancedImage(this);
            __main_image13.name = "__main_image13";
			__main_image13.Left = 125;
			__main_image13.Top = 595;
			__main_image13.Width = 220;
			__main_image13.Height = 80;
			__main_image13.BackColor = Color.FromArgb(-657956);
			__main_image13.Enabled = true;
			__main_image13.Visible = true;
			__main_image13.MyImageMode = "cCenterImage";
            __main_image13.MyBitmap = Other.GetBitmapFromResource("b4p.FIFA.PNG");
            __main_image13.AddEvents();
			__main_panel3.Controls.Add(__main_image13);
            htControls.Add("__main_image13", __main_image13);
            // Back button of the about panel. __main_imagebutton4_click hides all three panels,
            // which brings the home screen back.
            __main_imagebutton4 = new CEnhancedImageButton(this);
            __main_imagebutton4.name = "__main_imagebutton4";
			__main_imagebutton4.Left = 5;
			__main_imagebutton4.Top = 5;
			__main_imagebutton4.Width = 70;
			__main_imagebutton4.Height = 70;
			__main_imagebutton4.Text = "";
			__main_imagebutton4.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton4.ForeColor = Color.FromArgb(-16777216);
			__main_imagebutton4.imageMode = "cStretchImage";
			__main_imagebutton4.Transparent =  true;
			__main_imagebutton4.Enabled = true;
			__main_imagebutton4.Visible = true;
            __main_imagebutton4.MyBitmap = Other.GetBitmapFromResource("b4p.myplayer2.png");
			__main_imagebutton4.Font = new System.Drawing.Font(__main_imagebutton4.Font.Name, 9,__main_imagebutton4.Font.Style);
            __main_imagebutton4.AddEvents();
			__main_panel3.Controls.Add(__main_imagebutton4);
            htControls.Add("__main_imagebutton4", __main_imagebutton4);
            // Labels, unlike most other controls here, get no AddEvents call. They are only
            // created, styled, added to their parent and registered.
            __main_label9 = new CEnhancedLabel(this);
            __main_label9.name = "__main_label9";
			__main_label9.Left = 75;
			__main_label9.Top = 265;
			__main_label9.Width = 320;
			__main_label9.Height = 90;
			__main_label9.Text = "If you would like to support the developer, please visit the web site below";
			__main_label9.BackColor = Color.FromArgb(-16777216);
			__main_label9.ForeColor = Color.FromArgb(-1);
			__main_label9.Enabled = true;
			__main_label9.Visible = true;
			__main_label9.Font = new System.Drawing.Font(__main_label9.Font.Name, 8,__main_label9.Font.Style);
            __main_panel3.Controls.Add(__main_label9);
            htControls.Add("__main_label9", __main_label9);
            __main_label8 = new CEnhancedLabel(this);
            __main_label8.name = "__main_label8";
			__main_label8.Left = 110;
			__main_label8.Top = 205;
			__main_label8.Width = 225;
			__main_label8.Height = 40;
			__main_label8.Text = "This is a free software";
			__main_label8.BackColor = Color.FromArgb(-16777216);
			__main_label8.ForeColor = Color.FromArgb(-8355840);
			__main_label8.Enabled = true;
			__main_label8.Visible = true;
			__main_label8.Font = new System.Drawing.Font(__main_label8.Font.Name, 8,__main_label8.Font.Style);
            __main_panel3.Controls.Add(__main_label8);
            htControls.Add("__main_label8", __main_label8);
            __main_label7 = new CEnhancedLabel(this);
            __main_label7.name = "__main_label7";
			__main_label7.Left = 125;
			__main_label7.Top = 145;
			__main_label7.Width = 205;
			__main_label7.Height = 40;
			__main_label7.Text = "Eng Jordan Hale";
			__main_label7.BackColor = Color.FromArgb(-16777216);
			__main_label7.ForeColor = Color.FromArgb(-1);
			__main_label7.Enabled = true;
			__main_label7.Visible = true;
			__main_label7.Font = new System.Drawing.Font(__main_label7.Font.Name, 8,__main_label7.Font.Style);
            __main_panel3.Controls.Add(__main_label7);
            htControls.Add("__main_label7", __main_label7);
            __main_label6 = new CEnhancedLabel(this);
            __main_label6.name = "__main_label6";
			__main_label6.Left = 85;
			__main_label6.Top = 100;
			__main_label6.Width = 290;
			__main_label6.Height = 40;
			__main_label6.Text = "This software was written by";
			__main_label6.BackColor = Color.FromArgb(-16777216);
			__main_label6.ForeColor = Color.FromArgb(-1);
			__main_label6.Enabled = true;
			__main_label6.Visible = true;
			__main_label6.Font = new System.Drawing.Font(__main_label6.Font.Name, 8,__main_label6.Font.Style);
            __main_panel3.Controls.Add(__main_label6);
            htControls.Add("__main_label6", __main_label6);
            __main_label5 = new CEnhancedLabel(this);
            __main_label5.name = "__main_label5";
			__main_label5.Left = 135;
			__main_label5.Top = 40;
			__main_label5.Width = 195;
			__main_label5.Height = 45;
			__main_label5.Text = "FIFA 2010  V2.0";
			__main_label5.BackColor = Color.FromArgb(-16777216);
			__main_label5.ForeColor = Color.FromArgb(-8355840);
			__main_label5.Enabled = true;
			__main_label5.Visible = true;
			__main_label5.Font = new System.Drawing.Font(__main_label5.Font.Name, 9,__main_label5.Font.Style);
            __main_panel3.Controls.Add(__main_label5);
            htControls.Add("__main_label5", __main_label5);
            // Second panel, with the same bounds as the first. It holds the eight group images and
            // its own back button.
            __main_panel2 = new CEnhancedPanel(this);
            __main_panel2.name = "__main_panel2";
			__main_panel2.Left = 3;
			__main_panel2.Top = 0;
			__main_panel2.Width = 476;
			__main_panel2.Height = 750;
			__main_panel2.BackColor = Color.FromArgb(-16777216);
			__main_panel2.Enabled = true;
			__main_panel2.Visible = true;
            __main_panel2.AddEvents();
			__main_form1.Controls.Add(__main_panel2);
            htControls.Add("__main_panel2", __main_panel2);
            __main_image14 = new CEnhancedImage(this);
            __main_image14.name = "__main_image14";
			__main_image14.Left = 125;
			__main_image14.Top = 550;
			__main_image14.Width = 220;
			__main_image14.Height = 90;
			__main_image14.BackColor = Color.FromArgb(-657956);
			__main_image14.Enabled = true;
			__main_image14.Visible = true;
			__main_image14.MyImageMode = "cCenterImage";
            __main_image14.MyBitmap = Other.GetBitmapFromResource("b4p.FIFA.PNG");
            __main_image14.AddEvents();
			__main_panel2.Controls.Add(__main_image14);
            htControls.Add("__main_image14", __main_image14);
            // Back button of the groups panel. Its click handler hides all three panels.
            __main_imagebutton6 = new CEnhancedImageButton(this);
            __main_imagebutton6.name = "__main_imagebutton6";
			__main_imagebutton6.Left = 200;
			__main_imagebutton6.Top = 15;
			__main_imagebutton6.Width = 70;
			__main_imagebutton6.Height = 70;
			__main_imagebutton6.Text = "";
			__main_imagebutton6.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton6.ForeColor = Color.FromArgb(-16777216);
			__main_imagebutton6.imageMode = "cStretchImage";
			__main_imagebutton6.Transparent =  true;
			__main_imagebutton6.Enabled = true;
			__main_imagebutton6.Visible = true;
            __main_imagebutton6.MyBitmap = Other.GetBitmapFromResource("b4p.myplayer2.png");
			__main_imagebutton6.Font = new System.Drawing.Font(__main_imagebutton6.Font.Name, 9,__main_imagebutton6.Font.Style);
            __main_imagebutton6.AddEvents();
			__main_panel2.Controls.Add(__main_imagebutton6);
            htControls.Add("__main_imagebutton6", __main_imagebutton6);
            // The eight group images form two columns, at left 35 and 275, and four rows, at tops
            // 15, 145, 275 and 405. Each is 160 by 120, so rows sit 130 apart with a 10-pixel gap.
            // Clicking any of them opens the same standings page.
            __main_image11 = new CEnhancedImage(this);
            __main_image11.name = "__main_image11";
			__main_image11.Left = 275;
			__main_image11.Top = 405;
			__main_image11.Width = 160;
			__main_image11.Height = 120;
			__main_image11.BackColor = Color.FromArgb(-657956);
			__main_image11.Enabled = true;
			__main_image11.Visible = true;
			__main_image11.MyImageMode = "cCenterImage";
            __main_image11.MyBitmap = Other.GetBitmapFromResource("b4p.Group_H.PNG");
            __main_image11.AddEvents();
			__main_panel2.Controls.Add(__main_image11);
            htControls.Add("__main_image11", __main_image11);
            __main_image10 = new CEnhancedImage(this);
            __main_image10.name = "__main_image10";
			__main_image10.Left = 35;
			__main_image10.Top = 405;
			__main_image10.Width = 160;
			__main_image10.Height = 120;
			__main_image10.BackColor = Color.FromArgb(-657956);
			__main_image10.Enabled = true;
			__main_image10.Visible = true;
			__main_image10.MyImageMode = "cCenterImage";
            __main_image10.MyBitmap = Other.GetBitmapFromResource("b4p.Group_G.PNG");
            __main_image10.AddEvents();
			__main_panel2.Controls.Add(__main_image10);
            htControls.Add("__main_image10", __main_image10);
            __main_image9 = new CEnhancedImage(this);
            __main_image9.name = "__main_image9";
			__main_image9.Left = 275;
			__main_image9.Top = 275;
			__main_image9.Width = 160;
			__main_image9.Height = 120;
			__main_image9.BackColor = Color.FromArgb(-657956);
			__main_image9.Enabled = true;
			__main_image9.Visible = true;
			__main_image9.MyImageMode = "cCenterImage";
            __main_image9.MyBitmap = Other.GetBitmapFromResource("b4p.Group_F.PNG");
            __main_image9.AddEvents();
			__main_panel2.Controls.Add(__main_image9);
            htControls.Add("__main_image9", __main_image9);
            __main_image8 = new CEnhancedImage(this);
            __main_image8.name = "__main_image8";
			__main_image8.Left = 35;
			__main_image8.Top = 275;
			__main_image8.Width = 160;
			__main_image8.Height = 120;
			__main_image8.BackColor = Color.FromArgb(-657956);
			__main_image8.Enabled = true;
			__main_image8.Visible = true;
			__main_image8.MyImageMode = "cCenterImage";
            __main_image8.MyBitmap = Other.GetBitmapFromResource("b4p.Group_E.PNG");
            __main_image8.AddEvents();
			__main_panel2.Controls.Add(__main_image8);
            htControls.Add("__main_image8", __main_image8);
            __main_image7 = new CEnhancedImage(this);
            __main_image7.name = "__main_image7";
			__main_image7.Left = 275;
			__main_image7.Top = 145;
			__main_image7.Width = 160;
			__main_image7.Height = 120;
			__main_image7.BackColor = Color.FromArgb(-657956);
			__main_image7.Enabled = true;
			__main_image7.Visible = true;
			__main_image7.MyImageMode = "cCenterImage";
            __main_image7.MyBitmap = Other.GetBitmapFromResource("b4p.Group_D.PNG");
            __main_image7.AddEvents();
			__main_panel2.Controls.Add(__main_image7);
            htControls.Add("__main_image7", __main_image7);
            __main_image6 = new CEnhancedImage(this);
            __main_image6.name = "__main_image6";
			__main_image6.Left = 35;
			__main_image6.Top = 145;
			__main_image6.Width = 160;
			__main_image6.Height = 120;
			__main_image6.BackColor = Color.FromArgb(-657956);
			__main_image6.Enabled = true;
			__main_image6.Visible = true;
			__main_image6.MyImageMode = "cCenterImage";
            __main_image6.MyBitmap = Other.GetBitmapFromResource("b4p.Group_C.PNG");
            __main_image6.AddEvents();
			__main_panel2.Controls.Add(__main_image6);
            htControls.Add("__main_image6", __main_image6);
            __main_image5 = new CEnhancedImage(this);
            __main_image5.name = "__main_image5";
			__main_image5.Left = 275;
			__main_image5.Top = 15;
			__main_image5.Width = 160;
			__main_image5.Height = 120;
			__main_image5.BackColor = Color.FromArgb(-657956);
			__main_image5.Enabled = true;
			__main_image5.Visible = true;
			__main_image5.MyImageMode = "cCenterImage";
            __main_image5.MyBitmap = Other.GetBitmapFromResource("b4p.Group_B.PNG");
            __main_image5.AddEvents();
			__main_panel2.Controls.Add(__main_image5);
            htControls.Add("__main_image5", __main_image5);
            __main_image4 = new CEnhancedImage(this);
            __main_image4.name = "__main_image4";
			__main_image4.Left = 35;
			__main_image4.Top = 15;
			__main_image4.Width = 160;
			__main_image4.Height = 120;
			__main_image4.BackColor = Color.FromArgb(-657956);
			__main_image4.Enabled = true;
			__main_image4.Visible = true;
			__main_image4.MyImageMode = "cCenterImage";
            __main_image4.MyBitmap = Other.GetBitmapFromResource("b4p.Group_A.PNG");
            __main_image4.AddEvents();
			__main_panel2.Controls.Add(__main_image4);
            htControls.Add("__main_image4", __main_image4);
            // Third panel, holding the schedule list, the zone combo box, the daylight-saving
            // check box, and the save and back buttons.
            __main_panel1 = new CEnhancedPanel(this);
            __main_panel1.name = "__main_panel1";
			__main_panel1.Left = 3;
			__main_panel1.Top = 0;
			__main_panel1.Width = 476;
			__main_panel1.Height = 750;
			__main_panel1.BackColor = Color.FromArgb(-16777216);
			__main_panel1.Enabled = true;
			__main_panel1.Visible = true;
            __main_panel1.AddEvents();
			__main_form1.Controls.Add(__main_panel1);
            htControls.Add("__main_panel1", __main_panel1);
            // Save button. Its handler writes the chosen zone text and the check box state into
            // the schedule file's two header lines.
            __main_imagebutton8 = new CEnhancedImageButton(this);
            __main_imagebutton8.name = "__main_imagebutton8";
			__main_imagebutton8.Left = 130;
			__main_imagebutton8.Top = 20;
			__main_imagebutton8.Width = 70;
			__main_imagebutton8.Height = 70;
			__main_imagebutton8.Text = "";
			__main_imagebutton8.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton8.ForeColor = Color.FromArgb(-16777216);
			__main_imagebutton8.imageMode = "cStretchImage";
			__main_imagebutton8.Transparent =  true;
			__main_imagebutton8.Enabled = true;
			__main_imagebutton8.Visible = true;
            __main_imagebutton8.MyBitmap = Other.GetBitmapFromResource("b4p.s2u22.PNG");
			__main_imagebutton8.Font = new System.Drawing.Font(__main_imagebutton8.Font.Name, 9,__main_imagebutton8.Font.Style);
            __main_imagebutton8.AddEvents();
			__main_panel1.Controls.Add(__main_imagebutton8);
            htControls.Add("__main_imagebutton8", __main_imagebutton8);
            __main_image12 = new CEnhancedImage(this);
            __main_image12.name = "__main_image12";
			__main_image12.Left = 125;
			__main_image12.Top = 595;
			__main_image12.Width = 220;
			__main_image12.Height = 90;
			__main_image12.BackColor = Color.FromArgb(-657956);
			__main_image12.Enabled = true;
			__main_image12.Visible = true;
			__main_image12.MyImageMode = "cCenterImage";
            __main_image12.MyBitmap = Other.GetBitmapFromResource("b4p.FIFA.PNG");
            __main_image12.AddEvents();
			__main_panel1.Controls.Add(__main_image12);
            htControls.Add("__main_image12", __main_image12);
            // Back button of the schedule panel. Its handler also sets label1 to 'no', which stops
            // combo box changes from rebuilding the list.
            __main_imagebutton5 = new CEnhancedImageButton(this);
            __main_imagebutton5.name = "__main_imagebutton5";
			__main_imagebutton5.Left = 25;
			__main_imagebutton5.Top = 20;
			__main_imagebutton5.Width = 70;
			__main_imagebutton5.Height = 70;
			__main_imagebutton5.Text = "";
			__main_imagebutton5.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton5.ForeColor = Color.FromArgb(-16777216);
			__main_imagebutton5.imageMode = "cStretchImage";
			__main_imagebutton5.Transparent =  true;
			__main_imagebutton5.Enabled = true;
			__main_imagebutton5.Visible = true;
            __main_imagebutton5.MyBitmap = Other.GetBitmapFromResource("b4p.myplayer2.png");
			__main_imagebutton5.Font = new System.Drawing.Font(__main_imagebutton5.Font.Name, 9,__main_imagebutton5.Font.Style);
            __main_imagebutton5.AddEvents();
			__main_panel1.Controls.Add(__main_imagebutton5);
            htControls.Add("__main_imagebutton5", __main_imagebutton5);
            // Zone selector. Its items are added in __main_app_start, and the offset tables in the
            // handlers assume exactly that index order: index 0 is GMT -12 and index 32 is GMT
            // +13.
            __main_combobox1 = new CEnhancedCombo(this);
            __main_combobox1.name = "__main_combobox1";
			__main_combobox1.Left = 242;
			__main_combobox1.Top = 68;
			__main_combobox1.Width = 200;
			__main_combobox1.Height = 25;
			__main_combobox1.Text = "";
			__main_combobox1.BackColor = Color.FromArgb(-8355712);
			__main_combobox1.ForeColor = Color.FromArgb(-1);
			__main_combobox1.Enabled = true;
			__main_combobox1.Visible = true;
			__main_combobox1.Font = new System.Drawing.Font(__main_combobox1.Font.Name, 10,__main_combobox1.Font.Style);
			__main_panel1.Controls.Add(__main_combobox1);
            htControls.Add("__main_combobox1", __main_combobox1);
            // For the combo box and the list box, AddEvents is called after registration in
            // htControls rather than before it as for the other controls.
            __main_combobox1.AddEvents();
            // Daylight-saving toggle. The false set here is replaced in __main_app_start by the
            // state read from the header's yes/no line.
            __main_checkbox1 = new CEnhancedCheckBox(this);
            __main_checkbox1.name = "__main_checkbox1";
			__main_checkbox1.Left = 240;
			__main_checkbox1.Top = 20;
			__main_checkbox1.Width = 200;
			__main_checkbox1.Height = 30;
			__main_checkbox1.Text = "Apply DLS";
			__main_checkbox1.BackColor = Color.FromArgb(-16777216);
			__main_checkbox1.ForeColor = Color.FromArgb(-1);
			__main_checkbox1.Enabled = true;
			__main_checkbox1.Visible = true;
			__main_checkbox1.Checked =  false;
			__main_checkbox1.Font = new System.Drawing.Font(__main_checkbox1.Font.Name, 9,__main_checkbox1.Font.Style);
            __main_checkbox1.AddEvents();
			__main_panel1.Controls.Add(__main_checkbox1);
            htControls.Add("__main_checkbox1", __main_checkbox1);
            // List that the schedule handlers fill with four lines per match: number, date and
            // time; match name; venue; and a dashed separator. At 475 pixels wide it spans the
            // whole panel.
            __main_listbox1 = new CEnhancedListBox(this);
            __main_listbox1.name = "__main_listbox1";
			__main_listbox1.Left = 0;
			__main_listbox1.Top = 115;
			__main_listbox1.Width = 475;
			__main_listbox1.Height = 455;
			__main_listbox1.Text = "";
			__main_listbox1.BackColor = Color.FromArgb(-16777216);
			__main_listbox1.ForeColor = Color.FromArgb(-1);
			__main_listbox1.Enabled = true;
			__main_listbox1.Visible = true;
			__main_listbox1.Font = new System.Drawing.Font(__main_listbox1.Font.Name, 8,__main_listbox1.Font.Style);
			__main_panel1.Controls.Add(__main_listbox1);
            htControls.Add("__main_listbox1", __main_listbox1);
            __main_listbox1.AddEvents();
            // This label and the other controls that follow it, apart from label1, sit on the form
            // itself, outside the panels. They form the home screen, which is what remains visible
            // when all three panels are hidden.
            __main_label4 = new CEnhancedLabel(this);
            __main_label4.name = "__main_label4";
			__main_label4.Left = 310;
			__main_label4.Top = 20;
			__main_label4.Width = 165;
			__main_label4.Height = 20;
			__main_label4.Text = "Remove from calendar";
			__main_label4.BackColor = Color.FromArgb(-16777216);
			__main_label4.ForeColor = Color.FromArgb(-1);
			__main_label4.Enabled = true;
			__main_label4.Visible = true;
			__main_label4.Font = new System.Drawing.Font(__main_label4.Font.Name, 6,__main_label4.Font.Style);
            __main_form1.Controls.Add(__main_label4);
            htControls.Add("__main_label4", __main_label4);
            __main_label3 = new CEnhancedLabel(this);
            __main_label3.name = "__main_label3";
			__main_label3.Left = 200;
			__main_label3.Top = 20;
			__main_label3.Width = 80;
			__main_label3.Height = 20;
			__main_label3.Text = "Groups";
			__main_label3.BackColor = Color.FromArgb(-16777216);
			__main_label3.ForeColor = Color.FromArgb(-1);
			__main_label3.Enabled = true;
			__main_label3.Visible = true;
			__main_label3.Font = new System.Drawing.Font(__main_label3.Font.Name, 6,__main_label3.Font.Style);
            __main_form1.Controls.Add(__main_label3);
            htControls.Add("__main_label3", __main_label3);
            __main_label2 = new CEnhancedLabel(this);
            __main_label2.name = "__main_label2";
			__main_label2.Left = 5;
			__main_label2.Top = 20;
			__main_label2.Width = 155;
			__main_label2.Height = 20;
			__main_label2.Text = "Add to calendar";
			__main_label2.BackColor = Color.FromArgb(-16777216);
			__main_label2.ForeColor = Color.FromArgb(-1);
			__main_label2.Enabled = true;
			__main_label2.Visible = true;
			__main_label2.Font = new System.Drawing.Font(__main_label2.Font.Name, 6,__main_label2.Font.Style);
            __main_form1.Controls.Add(__main_label2);
            htControls.Add("__main_label2", __main_label2);
            // Each home button has an image of the same size at the same position, added right
            // after it. The buttondown handler hides the button so that the image shows through,
            // and buttonup shows the button again, giving a pressed look. This pair sits at left
            // 190, top 45, 100 by 100.
            __main_imagebutton3 = new CEnhancedImageButton(this);
            __main_imagebutton3.name = "__main_imagebutton3";
			__main_imagebutton3.Left = 190;
			__main_imagebutton3.Top = 45;
			__main_imagebutton3.Width = 100;
			__main_imagebutton3.Height = 100;
			__main_imagebutton3.Text = "";
			__main_imagebutton3.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton3.ForeColor = Color.FromArgb(-1);
			__main_imagebutton3.imageMode = "cStretchImage";
			__main_imagebutton3.Transparent =  true;
			__main_imagebutton3.Enabled = true;
			__main_imagebutton3.Visible = true;
            __main_imagebutton3.MyBitmap = Other.GetBitmapFromResource("b4p.bbreaker.png");
			__main_imagebutton3.Font = new System.Drawing.Font(__main_imagebutton3.Font.Name, 10,__main_imagebutton3.Font.Style);
            __main_imagebutton3.AddEvents();
			__main_form1.Controls.Add(__main_imagebutton3);
            htControls.Add("__main_imagebutton3", __main_imagebutton3);
            __main_image3 = new CEnhancedImage(this);
            __main_image3.name = "__main_image3";
			__main_image3.Left = 190;
			__main_image3.Top = 45;
			__main_image3.Width = 100;
			__main_image3.Height = 100;
			__main_image3.BackColor = Color.FromArgb(-657956);
			__main_image3.Enabled = true;
			__main_image3.Visible = true;
			__main_image3.MyImageMode = "cStretchImage";
            __main_image3.MyBitmap = Other.GetBitmapFromResource("b4p.alarm.png");
            __main_image3.AddEvents();
			__main_form1.Controls.Add(__main_image3);
            htControls.Add("__main_image3", __main_image3);
            // Remove-from-calendar button and its pressed image, both at left 350, top 45.
            __main_imagebutton2 = new CEnhancedImageButton(this);
            __main_imagebutton2.name = "__main_imagebutton2";
			__main_imagebutton2.Left = 350;
			__main_imagebutton2.Top = 45;
			__main_imagebutton2.Width = 100;
			__main_imagebutton2.Height = 100;
			__main_imagebutton2.Text = "";
			__main_imagebutton2.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton2.ForeColor = Color.FromArgb(-1);
			__main_imagebutton2.imageMode = "cStretchImage";
			__main_imagebutton2.Transparent =  true;
			__main_imagebutton2.Enabled = true;
			__main_imagebutton2.Visible = true;
            __main_imagebutton2.MyBitmap = Other.GetBitmapFromResource("b4p.folder_wisbar.png");
			__main_imagebutton2.Font = new System.Drawing.Font(__main_imagebutton2.Font.Name, 12,__main_imagebutton2.Font.Style);
            __main_imagebutton2.AddEvents();
			__main_form1.Controls.Add(__main_imagebutton2);
            htControls.Add("__main_imagebutton2", __main_imagebutton2);
            __main_image2 = new CEnhancedImage(this);
            __main_image2.name = "__main_image2";
			__main_image2.Left = 350;
			__main_image2.Top = 45;
			__main_image2.Width = 100;
			__main_image2.Height = 100;
			__main_image2.BackColor = Color.FromArgb(-657956);
			__main_image2.Enabled = true;
			__main_image2.Visible = true;
			__main_image2.MyImageMode = "cStretchImage";
            __main_image2.MyBitmap = Other.GetBitmapFromResource("b4p.alarm.png");
            __main_image2.AddEvents();
			__main_form1.Controls.Add(__main_image2);
            htControls.Add("__main_image2", __main_image2);
            // Add-to-calendar button and its pressed image, both at left 25, top 45.
            __main_imagebutton1 = new CEnhancedImageButton(this);
            __main_imagebutton1.name = "__main_imagebutton1";
			__main_imagebutton1.Left = 25;
			__main_imagebutton1.Top = 45;
			__main_imagebutton1.Width = 100;
			__main_imagebutton1.Height = 100;
			__main_imagebutton1.Text = "";
			__main_imagebutton1.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton1.ForeColor = Color.FromArgb(-1);
			__main_imagebutton1.imageMode = "cStretchImage";
			__main_imagebutton1.Transparent =  true;
			__main_imagebutton1.Enabled = true;
			__main_imagebutton1.Visible = true;
            __main_imagebutton1.MyBitmap = Other.GetBitmapFromResource("b4p.folder_sun.png");
			__main_imagebutton1.Font = new System.Drawing.Font(__main_imagebutton1.Font.Name, 10,__main_imagebutton1.Font.Style);
            __main_imagebutton1.AddEvents();
			__main_form1.Controls.Add(__main_imagebutton1);
            htControls.Add("__main_imagebutton1", __main_imagebutton1);
            __main_image1 = new CEnhancedImage(this);
            __main_image1.name = "__main_image1";
			__main_image1.Left = 25;
			__main_image1.Top = 45;
			__main_image1.Width = 100;
			__main_image1.Height = 100;
			__main_image1.BackColor = Color.FromArgb(-657956);
			__main_image1.Enabled = true;
			__main_image1.Visible = true;
			__main_image1.MyImageMode = "cStretchImage";
            __main_image1.MyBitmap = Other.GetBitmapFromResource("b4p.alarm.png");
            __main_image1.AddEvents();
			__main_form1.Controls.Add(__main_image1);
            htControls.Add("__main_image1", __main_image1);
            // The text of label1 doubles as a flag. menu2 sets it to 'yes' when the schedule panel
            // opens, imagebutton5 sets it to 'no' when that panel closes, and the combo box
            // handler rebuilds the list only while it reads 'yes'. Until menu2 first runs it reads
            // 'Label1', so selection changes before then leave the list alone.
            __main_label1 = new CEnhancedLabel(this);
            __main_label1.name = "__main_label1";
			__main_label1.Left = 145;
			__main_label1.Top = 115;
			__main_label1.Width = 75;
			__main_label1.Height = 20;
			__main_label1.Text = "Label1";
			__main_label1.BackColor = Color.FromArgb(-1);
			__main_label1.ForeColor = Color.FromArgb(-16777216);
			__main_label1.Enabled = true;
			__main_label1.Visible = true;
			__main_label1.Font = new System.Drawing.Font(__main_label1.Font.Name, 9,__main_label1.Font.Style);
            __main_panel1.Controls.Add(__main_label1);
            htControls.Add("__main_label1", __main_label1);
            __main_label13 = new CEnhancedLabel(this);
            __main_label13.name = "__main_label13";
			__main_label13.Left = 25;
			__main_label13.Top = 405;
			__main_label13.Width = 95;
			__main_label13.Height = 20;
			__main_label13.Text = "Next Game";
			__main_label13.BackColor = Color.FromArgb(-16777216);
			__main_label13.ForeColor = Color.FromArgb(-1);
			__main_label13.Enabled = true;
			__main_label13.Visible = true;
			__main_label13.Font = new System.Drawing.Font(__main_label13.Font.Name, 6,__main_label13.Font.Style);
            __main_form1.Controls.Add(__main_label13);
            htControls.Add("__main_label13", __main_label13);
            // Next-game button and its pressed image, both at left 25, top 430.
            __main_imagebutton9 = new CEnhancedImageButton(this);
            __main_imagebutton9.name = "__main_imagebutton9";
			__main_imagebutton9.Left = 25;
			__main_imagebutton9.Top = 430;
			__main_imagebutton9.Width = 100;
			__main_imagebutton9.Height = 100;
			__main_imagebutton9.Text = "";
			__main_imagebutton9.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton9.ForeColor = Color.FromArgb(-1);
			__main_imagebutton9.imageMode = "cStretchImage";
			__main_imagebutton9.Transparent =  true;
			__main_imagebutton9.Enabled = true;
			__main_imagebutton9.Visible = true;
            __main_imagebutton9.MyBitmap = Other.GetBitmapFromResource("b4p.zooomer2.PNG");
			__main_imagebutton9.Font = new System.Drawing.Font(__main_imagebutton9.Font.Name, 10,__main_imagebutton9.Font.Style);
            __main_imagebutton9.AddEvents();
			__main_form1.Controls.Add(__main_imagebutton9);
            htControls.Add("__main_imagebutton9", __main_imagebutton9);
            __main_image15 = new CEnhancedImage(this);
            __main_image15.name = "__main_image15";
			__main_image15.Left = 25;
			__main_image15.Top = 430;
			__main_image15.Width = 100;
			__main_image15.Height = 100;
			__main_image15.BackColor = Color.FromArgb(-657956);
			__main_image15.Enabled = true;
			__main_image15.Visible = true;
			__main_image15.MyImageMode = "cStretchImage";
            __main_image15.MyBitmap = Other.GetBitmapFromResource("b4p.alarm.png");
            __main_image15.AddEvents();
			__main_form1.Controls.Add(__main_image15);
            htControls.Add("__main_image15", __main_image15);
            __main_label10 = new CEnhancedLabel(this);
            __main_label10.name = "__main_label10";
			__main_label10.Left = 350;
			__main_label10.Top = 405;
			__main_label10.Width = 95;
			__main_label10.Height = 20;
			__main_label10.Text = "Matches";
			__main_label10.BackColor = Color.FromArgb(-16777216);
			__main_label10.ForeColor = Color.FromArgb(-1);
			__main_label10.Enabled = true;
			__main_label10.Visible = true;
			__main_label10.Font = new System.Drawing.Font(__main_label10.Font.Name, 6,__main_label10.Font.Style);
            __main_form1.Controls.Add(__main_label10);
            htControls.Add("__main_label10", __main_label10);
            // Matches-page button and its pressed image, both at left 350, top 430.
            __main_imagebutton10 = new CEnhancedImageButton(this);
            __main_imagebutton10.name = "__main_imagebutton10";
			__main_imagebutton10.Left = 350;
			__main_imagebutton10.Top = 430;
			__main_imagebutton10.Width = 100;
			__main_imagebutton10.Height = 100;
			__main_imagebutton10.Text = "";
			__main_imagebutton10.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton10.ForeColor = Color.FromArgb(-1);
			__main_imagebutton10.imageMode = "cStretchImage";
			__main_imagebutton10.Transparent =  true;
			__main_imagebutton10.Enabled = true;
			__main_imagebutton10.Visible = true;
            __main_imagebutton10.MyBitmap = Other.GetBitmapFromResource("b4p.JWMD_icon2.PNG");
			__main_imagebutton10.Font = new System.Drawing.Font(__main_imagebutton10.Font.Name, 12,__main_imagebutton10.Font.Style);
            __main_imagebutton10.AddEvents();
			__main_form1.Controls.Add(__main_imagebutton10);
            htControls.Add("__main_imagebutton10", __main_imagebutton10);
            __main_image16 = new CEnhancedImage(this);
            __main_image16.name = "__main_image16";
			__main_image16.Left = 350;
			__main_image16.Top = 430;
			__main_image16.Width = 100;
			__main_image16.Height = 100;
			__main_image16.BackColor = Color.FromArgb(-657956);
			__main_image16.Enabled = true;
			__main_image16.Visible = true;
			__main_image16.MyImageMode = "cStretchImage";
            __main_image16.MyBitmap = Other.GetBitmapFromResource("b4p.alarm.png");
            __main_image16.AddEvents();
			__main_form1.Controls.Add(__main_image16);
            htControls.Add("__main_image16", __main_image16);
            // Menus are attached through their parent's name string. menu1 goes on the form, menu4
            // and menu5 go under menu1, and menu1 is therefore created before them. menu2 is
            // attached straight to the form.
            __main_menu1 = new CEnhancedMenu(this);
            __main_menu1.name = "__main_menu1";
			__main_menu1.Text = "Menu";
			__main_menu1.Enabled = true;
			__main_menu1.Checked =  false;
			__main_menu1.AddToObject("__main_form1");
            __main_menu1.AddEvents();
            htControls.Add("__main_menu1", __main_menu1);
            __main_menu4 = new CEnhancedMenu(this);
            __main_menu4.name = "__main_menu4";
			__main_menu4.Text = "About";
			__main_menu4.Enabled = true;
			__main_menu4.Checked =  false;
			__main_menu4.AddToObject("__main_menu1");
            __main_menu4.AddEvents();
            htControls.Add("__main_menu4", __main_menu4);
            __main_menu5 = new CEnhancedMenu(this);
            __main_menu5.name = "__main_menu5";
			__main_menu5.Text = "Exit";
			__main_menu5.Enabled = true;
			__main_menu5.Checked =  false;
			__main_menu5.AddToObject("__main_menu1");
            __main_menu5.AddEvents();
            htControls.Add("__main_menu5", __main_menu5);
            __main_menu2 = new CEnhancedMenu(this);
            __main_menu2.name = "__main_menu2";
			__main_menu2.Text = "Schedule";
			__main_menu2.Enabled = true;
			__main_menu2.Checked =  false;
			__main_menu2.AddToObject("__main_form1");
            __main_menu2.AddEvents();
            htControls.Add("__main_menu2", __main_menu2);
        }
        #endregion initialize
        /// <summary>
        /// Runs the whole program: it creates the helpers, sets the formats and the program folder,
        /// builds the controls, runs the start handler and then the message loop. The order
        /// matters. initialize loads bitmaps through Other, and __main_app_start needs both the
        /// controls and b4pdir. An exception at any point before the loop ends shows a load error,
        /// and the program then exits.
        /// </summary>
        public b4p(string[] args)
        {
            try
            {
                CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
                Other = new Dbasic.Other(this);
                // Startup values only. The schedule handlers later overwrite both fields,
                // timeFormat twice for every record they read.
                dateFormat= "MM/dd/yyyy";
                timeFormat = "HH:mm";
                tdRunning = Thread.CurrentThread;
                // Path.GetDirectoryName strips the file name from the assembly's CodeBase. The
                // prefix handling just below then turns the result into a plain folder path.
                b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                cPPC = "true";
				// On the device, CodeBase gives a plain path. When it carries the "file:\" prefix
				// (6 characters) or, under Mono, "file:" before a rooted path (5 characters), the
				// prefix is stripped, and cPPC becomes "false" only if the platform is not Windows CE.
				if(b4pdir.StartsWith(@"file:"))
				{
					b4pdir = b4pdir.Remove(0, b4pdir.StartsWith(@"file:\") ? 6 : 5);
					if(System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
						cPPC = "false";
				}
                var__main_args = args;
                // Must run before __main_app_start, which touches the panels, the form, the combo
                // box and the check box.
                initialize();
                _globals();
                // The start handler hides the panels, shows the form, fills the zone list and
                // restores the saved zone and daylight-saving flag.
                __main_app_start();
                // The message loop starts only when shownForm is non-null once the start handler
                // returns. Otherwise the constructor ends and Main exits.
                if (shownForm != null)
                {
                    Application.Run(shownForm);
                }
            }
            catch (Exception ex)
            {
                // A startup failure is reported once with its message, and no message loop runs
                // after it.
                MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }
        #region Sub
        /// <summary>
        /// Global-variable setup run once after initialize. Here it sets nothing and returns an
        /// empty string.
        /// </summary>
        private string _globals()
        {
            string functionReturnValue = "";
            try {
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "_globals");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Rebuilds the schedule list when the daylight-saving box is clicked, using the current
        /// combo box index and the box's new state. It reads the file record by record, shifts each
        /// kickoff by the zone offset, optionally adds an hour, and moves the date by a day where
        /// the shift crosses midnight. It adds four list lines per match and, unlike the combo box
        /// handler, does not check label1.
        /// </summary>
        private string __main_checkbox1_click()
        {
            string functionReturnValue = "";
            string ti = "";
            string start_time = "";
            string Event_Time = "";
            string tim_format1 = "";
            string Event_Date = "";
            string s_event = "";
            string e1 = "";
            string match_name = "";
            string tz = "";
            string da = "";
            string stage_venue = "";
            string match_number = "";
            try {
                Cursor.Current = Cursors.WaitCursor;
                // ti holds whole hours, tz holds extra minutes with the same sign as the hours,
                // and da holds the day offset. All three start at '0', so with no selection
                // (SelectedIndex -1) none of the tests below match and the kickoffs stay at GMT.
                tz = "0";
                ti = "0";
                da = "0";
                // Index-to-offset table matching the combo box items. Index k from 0 to 8 gives
                // k-12 hours, and index 9 gives -3 hours and -30 minutes. Indexes 10 to 16 give -3
                // to +3 hours. Each half- or quarter-hour zone adds 30 or 45 minutes to the hour
                // before it; for example, index 22 gives 5 hours and 45 minutes for GMT +5:45. The
                // tests are separate ifs, but only one can match any given index.
                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                {
                    ti = (-12).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "1")
                {
                    ti = (-11).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "2")
                {
                    ti = (-10).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "3")
                {
                    ti = (-9).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "4")
                {
                    ti = (-8).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "5")
                {
                    ti = (-7).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "6")
                {
                    ti = (-6).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "7")
                {
                    ti = (-5).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "8")
                {
                    ti = (-4).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "9")
                {
                    ti = (-3).ToString(cul);
                    tz = (-30).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "10")
                {
                    ti = (-3).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "11")
                {
                    ti = (-2).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "12")
                {
                    ti = (-1).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "13")
                {
                    ti = "0";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "14")
                {
                    ti = "1";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "15")
                {
                    ti = "2";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "16")
                {
                    ti = "3";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "17")
                {
                    ti = "3";
                    tz = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "18")
                {
                    ti = "4";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "19")
                {
                    ti = "4";
                    tz = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "20")
                {
                    ti = "5";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "21")
                {
                    ti = "5";
                    tz = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "22")
                {
                    ti = "5";
                    tz = "45";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "23")
                {
                    ti = "6";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "24")
                {
                    ti = "6";
                    tz = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "25")
                {
                    ti = "7";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "26")
                {
                    ti = "8";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "27")
                {
                    ti = "9";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "28")
                {
                    ti = "9";
                    tz = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "29")
                {
                    ti = "10";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "30")
                {
                    ti = "11";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "31")
                {
                    ti = "12";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                {
                    ti = "13";
                }
                // The list is cleared before the file check, so a missing file leaves it empty
                // rather than showing the previous zone's times.
                __main_listbox1.Items.Clear();
                if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                {
                    // Hashtable.Add throws when the key is already present, so "_main_c1" must
                    // have been closed and removed by the handler that used it before, or by
                    // ShowError when that handler failed. The other list handlers use the same key.
                    htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"),System.Text.Encoding.UTF8));
                    // The first two lines are the header (saved zone text and yes/no flag) and are
                    // skipped. Only the result of the second read is kept for the loop test, so a
                    // file with fewer than two lines never enters the loop.
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    // Each pass reads one six-line record: number, date, kickoff time, match name,
                    // venue, and a sixth line that is only checked for the end marker.
                    while (!LCompareEqual(s_event, "@eof@"))
                    {
                        // The day offset is reset for every record, because only some kickoffs
                        // cross midnight in a given zone.
                        da = "0";
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        match_number = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        // The date is parsed with the MM/dd/yyyy pattern into a tick count and
                        // kept as text until the day offset is added further down.
                        Event_Date = Other.DateTimeParse(s_event, dateFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        // The format field is set to 24-hour "HH:mm:ss" to parse the kickoff and
                        // test it, then to 12-hour "hh:mm tt" for display further down. It must be
                        // reset here for every record, because the previous record left it in
                        // display form.
                        timeFormat = "HH:mm:ss";
                        // The day offset is chosen from the raw kickoff, before any shift. At GMT
                        // -12, 11:30 becomes 23:30 on the previous day, so the offset is -1; at
                        // GMT +13 it becomes 00:30 on the next day, so the offset is +1.
                        if (LCompareEqual(s_event, "11:30:00"))
                        {
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                            {
                                da = (-1).ToString(cul);
                            }
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                            {
                                da = "1";
                            }
                        }
                        // 14:00 plus 10 hours or more (index 29 and up, GMT +10 to +13) reaches
                        // 24:00 or later, so the date moves forward one day.
                        if (LCompareEqual(s_event, "14:00:00") && __main_combobox1.SelectedIndex >= 29)
                        {
                            da = "1";
                        }
                        // 18:30 plus 5:30 (index 21) is exactly 24:00, and every later index adds
                        // more, so those zones move the date one day. Index 20, GMT +5, only
                        // reaches 23:30 and keeps the file's date unless daylight saving is on.
                        if (LCompareEqual(s_event, "18:30:00") && __main_combobox1.SelectedIndex >= 21)
                        {
                            da = "1";
                        }
                        // The kickoff becomes a tick count. Its date part comes from parsing a
                        // time-only string, and only its time of day is used from here on.
                        start_time = Other.DateTimeParse(s_event, timeFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        match_name = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        stage_venue = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        // A record whose sixth line is missing ends the loop before it is listed.
                        // The last match therefore appears only when a line follows its venue.
                        if (LCompareEqual(s_event, "@eof@")) break;
                        // Shifts the kickoff by ti hours and then tz minutes. Example: 16:00:00 at
                        // index 21 gains 5 hours and then 30 minutes, giving 21:30:00.
                        start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(ti == "" ? 0 : double.Parse(ti, cul)).AddMinutes(tz == "" ? 0 : double.Parse(tz, cul)).Ticks.ToString(cul);
                        // Event_Time is the zone-shifted time in "HH:mm:ss", taken before the DST
                        // hour. The midnight test below needs this pre-DST value.
                        Event_Time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                        // With daylight saving on, one more hour is added after the zone shift, so
                        // the day offset set from the raw kickoff is rechecked against the shifted
                        // time.
                        if (__main_checkbox1.Checked)
                        {
                            // A shifted time of 23:00, 23:30 or 23:45 rolls past midnight with the
                            // extra hour, so the offset becomes 1. For example, 18:30 at index 20
                            // gives 23:30 and then 00:30 on the next day. At index 0, an 11:30
                            // kickoff shifts to 23:30 on the previous day with offset -1, and the
                            // extra hour brings it to 00:30 on the file's date, hence 0.
                            if (LCompareEqual(Event_Time, "23:00:00") || LCompareEqual(Event_Time, "23:30:00") || LCompareEqual(Event_Time, "23:45:00"))
                            {
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                {
                                    da = "0";
                                }
                                else
                                {
                                    da = "1";
                                }
                            }
                            start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(1).Ticks.ToString(cul);
                        }
                        // From here the time is formatted for display in 12-hour form. For
                        // example, 21:30 becomes '09:30 PM' under the en-US culture.
                        timeFormat = "hh:mm tt";
                        tim_format1 = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                        // da is a whole number of days, -1, 0 or 1.
                        Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).AddDays(da == "" ? 0 : double.Parse(da, cul)).Ticks.ToString(cul);
                        // The same format is used to parse the date.
                        dateFormat = "MM/dd/yyyy";
                        // The shifted date is turned back into MM/dd/yyyy text for the list line.
                        Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).ToString(dateFormat, cul);
                        // Each match adds four items in this order: 'number) on date at time', the
                        // match name, the venue and a separator line.
                        __main_listbox1.Items.Add(match_number + ") on " + Event_Date + " at " + tim_format1);
                        __main_listbox1.Items.Add(match_name);
                        __main_listbox1.Items.Add(stage_venue);
                        __main_listbox1.Items.Add("----------------------------");
                    }
                    // Normal close: the reader is closed and its key removed, so the next handler
                    // can add '_main_c1' again.
                    if (htStreams.Contains("_main_c1"))
                    {
                        ((IStream)htStreams["_main_c1"]).Close();
                        htStreams.Remove("_main_c1");
                        GC.Collect();
                    }
                }
                // If anything above throws, ShowError restores the default cursor instead.
                Cursor.Current = Cursors.Default;
                functionReturnValue = "";
            }
            catch (System.Exception e0)
            {
                ShowError(e0, "__main_checkbox1_click");
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Hides the remove button while it is pressed, so the image under it shows.
        /// </summary>
        private string __main_imagebutton2_buttondown()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton2.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton2_buttondown");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Opens the payment page in the first browser found. Path.Combine returns its second
        /// argument unchanged when that argument is rooted, so b4pdir plays no part and both checks
        /// look at fixed device paths. The thank-you note follows either branch, including after
        /// the no-browser warning.
        /// </summary>
        private string __main_imagebutton11_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"https://www.paypal.com/");
                }
                else if (File.Exists(Path.Combine(b4pdir,@"\Windows\iexplore.exe")))
                {
                    Other.Shell(@"\Windows\iexplore.exe", @"https://www.paypal.com/");
                }
                else
                {
                    MessageBox.Show("There are no internet browsers available!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                MessageBox.Show("Thank you for your donation, please donate to donations@worldcup-schedule.example through PayPal.com", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                functionReturnValue = "";
            }
            catch (System.Exception e0)
            {
                ShowError(e0, "__main_imagebutton11_click");
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Shows the matches button again when it is released.
        /// </summary>
        private string __main_imagebutton10_buttonup()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton10.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton10_buttonup");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Start handler. It hides all three panels so the home screen shows, shows the form, and
        /// fills the zone list in the order the offset tables rely on. It then reads the schedule
        /// file's two header lines to restore the saved zone text and daylight-saving state.
        /// </summary>
        private string __main_app_start()
        {
            string functionReturnValue = "";
            string st1 = "";
            string d1 = "";
            string t1 = "";
            try {
                __main_panel1.Visible = false;
                __main_panel2.Visible = false;
                __main_panel3.Visible = false;
                __main_form1.show();
                // 33 items, indexes 0 to 32. Inserting or reordering one would shift every
                // index-to-offset table in the other handlers.
                __main_combobox1.Items.Clear();
                __main_combobox1.Items.Add("GMT -12");
                __main_combobox1.Items.Add("GMT -11");
                __main_combobox1.Items.Add("GMT -10");
                __main_combobox1.Items.Add("GMT -9");
                __main_combobox1.Items.Add("GMT -8");
                __main_combobox1.Items.Add("GMT -7");
                __main_combobox1.Items.Add("GMT -6");
                __main_combobox1.Items.Add("GMT -5");
                __main_combobox1.Items.Add("GMT -4");
                __main_combobox1.Items.Add("GMT -3:30");
                __main_combobox1.Items.Add("GMT -3");
                __main_combobox1.Items.Add("GMT -2");
                __main_combobox1.Items.Add("GMT -1");
                __main_combobox1.Items.Add("GMT");
                __main_combobox1.Items.Add("GMT +1");
                __main_combobox1.Items.Add("GMT +2");
                __main_combobox1.Items.Add("GMT +3");
                __main_combobox1.Items.Add("GMT +3:30");
                __main_combobox1.Items.Add("GMT +4");
                __main_combobox1.Items.Add("GMT +4:30");
                __main_combobox1.Items.Add("GMT +5");
                __main_combobox1.Items.Add("GMT +5:30");
                __main_combobox1.Items.Add("GMT +5:45");
                __main_combobox1.Items.Add("GMT +6");
                __main_combobox1.Items.Add("GMT +6:30");
                __main_combobox1.Items.Add("GMT +7");
                __main_combobox1.Items.Add("GMT +8");
                __main_combobox1.Items.Add("GMT +9");
                __main_combobox1.Items.Add("GMT +9:30");
                __main_combobox1.Items.Add("GMT +10");
                __main_combobox1.Items.Add("GMT +11");
                __main_combobox1.Items.Add("GMT +12");
                __main_combobox1.Items.Add("GMT +13");
                // Only the two header lines are read. With no file, t1 and d1 stay empty, so the
                // combo box text is set to an empty string and the check box is unchecked.
                if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                {
                    htStreams.Add("_main_c4", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                    // A missing line becomes the end marker text, which then goes into the combo
                    // box text or is compared with 'yes'.
                    st1 = ((StreamReader)htStreams["_main_c4"]).ReadLine();
                    t1 = st1 == null ? "@eof@" : st1;
                    st1 = ((StreamReader)htStreams["_main_c4"]).ReadLine();
                    d1 = st1 == null ? "@eof@" : st1;
                    if (htStreams.Contains("_main_c4"))
                    {
                        ((IStream)htStreams["_main_c4"]).Close();
                        htStreams.Remove("_main_c4");
                        GC.Collect();
                    }
                }
                // The saved zone is restored as text. The offset tables in the handlers read
                // SelectedIndex instead.
                __main_combobox1.Text = t1;
                // Only the exact text 'yes' checks the box. Anything else, including an empty or
                // missing line, leaves it unchecked.
                if (LCompareEqual(d1, "yes"))
                {
                    __main_checkbox1.Checked = true;
                }
                else
                {
                    __main_checkbox1.Checked = false;
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_app_start");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: opens the standings page in the browser at the fixed first path, or
        /// warns when that file is absent. The other seven group images run the same code.
        /// </summary>
        private string __main_image6_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image6_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Shows the next-game button again when it is released.
        /// </summary>
        private string __main_imagebutton9_buttonup()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton9.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton9_buttonup");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// About menu: shows only the about panel.
        /// </summary>
        private string __main_menu4_click()
        {
            string functionReturnValue = "";
            try {
                __main_panel1.Visible = false;
                __main_panel2.Visible = false;
                __main_panel3.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_menu4_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Next-game check. It walks the schedule with the same zone, day and daylight-saving
        /// shifts as the list handlers. For every match whose shifted date is today and whose
        /// shifted kickoff is at or after the current time of day, it shows the match name in its
        /// own message. When the file exists, the closing 'no more games' note follows the loop in
        /// every case.
        /// </summary>
        private string __main_imagebutton9_click()
        {
            string functionReturnValue = "";
            string Event_Date = "";
            string start_time = "";
            string e1 = "";
            string match_name = "";
            string temp_time = "";
            string temp_date = "";
            string time_zone = "";
            string s_event = "";
            string comp_clock = "";
            string Samsung_Clock = "";
            string tim_format = "";
            string tim_format1 = "";
            string event_time = "";
            try {
                Cursor.Current = Cursors.WaitCursor;
                // time_zone holds the extra minutes and comp_clock the whole hours for the
                // selected index. The variable reset at the top of each record holds the day
                // offset.
                time_zone = "0";
                comp_clock = "0";
                Samsung_Clock = "0";
                // Same index table as the other handlers. For example, index 7 gives -5 hours,
                // index 19 gives 4 hours and 30 minutes, and index 32 gives 13 hours.
                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                {
                    comp_clock = (-12).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "1")
                {
                    comp_clock = (-11).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "2")
                {
                    comp_clock = (-10).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "3")
                {
                    comp_clock = (-9).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "4")
                {
                    comp_clock = (-8).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "5")
                {
                    comp_clock = (-7).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "6")
                {
                    comp_clock = (-6).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "7")
                {
                    comp_clock = (-5).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "8")
                {
                    comp_clock = (-4).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "9")
                {
                    comp_clock = (-3).ToString(cul);
                    time_zone = (-30).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "10")
                {
                    comp_clock = (-3).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "11")
                {
                    comp_clock = (-2).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "12")
                {
                    comp_clock = (-1).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "13")
                {
                    comp_clock = "0";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "14")
                {
                    comp_clock = "1";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "15")
                {
                    comp_clock = "2";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "16")
                {
                    comp_clock = "3";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "17")
                {
                    comp_clock = "3";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "18")
                {
                    comp_clock = "4";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "19")
                {
                    comp_clock = "4";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "20")
                {
                    comp_clock = "5";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "21")
                {
                    comp_clock = "5";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "22")
                {
                    comp_clock = "5";
                    time_zone = "45";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "23")
                {
                    comp_clock = "6";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "24")
                {
                    comp_clock = "6";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "25")
                {
                    comp_clock = "7";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "26")
                {
                    comp_clock = "8";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "27")
                {
                    comp_clock = "9";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "28")
                {
                    comp_clock = "9";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "29")
                {
                    comp_clock = "10";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "30")
                {
                    comp_clock = "11";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "31")
                {
                    comp_clock = "12";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                {
                    comp_clock = "13";
                }
                if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                {
                    // The key '_main_c1' is shared with the list handlers and the calendar add.
                    // Each of them removes it before returning.
                    htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    while (!LCompareEqual(s_event, "@eof@"))
                    {
                        // Reset for every record, and set below only when the shift crosses
                        // midnight.
                        Samsung_Clock = "0";
                        // The first record line, the match number, is read here and not kept,
                        // because only the name is shown.
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        Event_Date = Other.DateTimeParse(s_event, dateFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        timeFormat = "HH:mm:ss";
                        // Same raw-kickoff day rules as the list handlers: 11:30 at index 0 or 32,
                        // 14:00 from index 29, and 18:30 from index 21.
                        if (LCompareEqual(s_event, "11:30:00"))
                        {
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                            {
                                Samsung_Clock = (-1).ToString(cul);
                            }
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                            {
                                Samsung_Clock = "1";
                            }
                        }
                        if (LCompareEqual(s_event, "14:00:00") && __main_combobox1.SelectedIndex >= 29)
                        {
                            Samsung_Clock = "1";
                        }
                        if (LCompareEqual(s_event, "18:30:00") && __main_combobox1.SelectedIndex >= 21)
                        {
                            Samsung_Clock = "1";
                        }
                        start_time = Other.DateTimeParse(s_event, timeFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        match_name = s_event;
                        // The venue line is read and dropped. The next read is the sixth line,
                        // which is checked for the end marker.
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        if (LCompareEqual(s_event, "@eof@")) break;
                        // Example: 14:00:00 at index 14 (GMT +1) becomes 15:00:00, and event_time
                        // below becomes '15:00:00'.
                        start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(comp_clock == "" ? 0 : double.Parse(comp_clock, cul)).AddMinutes(time_zone == "" ? 0 : double.Parse(time_zone, cul)).Ticks.ToString(cul);
                        event_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                        // Daylight saving is handled as in the list handlers: one extra hour is
                        // added, and a zone-shifted 23:xx sets the day offset to 1, or to 0 at
                        // index 0.
                        if (__main_checkbox1.Checked)
                        {
                            if (LCompareEqual(event_time, "23:00:00") || LCompareEqual(event_time, "23:30:00") || LCompareEqual(event_time, "23:45:00"))
                            {
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                {
                                    Samsung_Clock = "0";
                                }
                                else
                                {
                                    Samsung_Clock = "1";
                                }
                            }
                            start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(1).Ticks.ToString(cul);
                        }
                        timeFormat = "hh:mm tt";
                        // The start goes through the same format and back as the current time
                        // below, so a kickoff shifted into another day still compares by time.
                        tim_format1 = Other.DateTimeParse(new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul), timeFormat).ToString(cul);
                        // The date gets the day offset and is formatted MM/dd/yyyy, ready to be
                        // compared with today's date in the same pattern.
                        Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).AddDays(Samsung_Clock == "" ? 0 : double.Parse(Samsung_Clock, cul)).Ticks.ToString(cul);
                        dateFormat = "MM/dd/yyyy";
                        temp_date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).ToString(dateFormat, cul);
                        // The current time goes through the same 'hh:mm tt' text and parse as the
                        // kickoff, which drops its seconds. At 15:00:42 it becomes '03:00 PM' and
                        // then 15:00, so a 15:00 kickoff is still at or after it and is announced.
                        temp_time = DateTime.Now.ToString(timeFormat, cul);
                        tim_format = Other.DateTimeParse(temp_time, timeFormat).ToString(cul);
                        // Only matches dated today pass. The string test works because both dates
                        // use the MM/dd/yyyy pattern and the same culture.
                        if (LCompareEqual(temp_date, DateTime.Now.ToString(dateFormat, cul)))
                        {
                            // tim_format1 is the start after the zone and DST shifts, and
                            // tim_format is the current time. Both are tick counts from parsing a
                            // time-only string, so the parser gives both the same date part and
                            // they compare as times of day.
                            if ((tim_format1 == "" ? 0 : double.Parse(tim_format1, cul)) >= (tim_format == "" ? 0 : double.Parse(tim_format, cul)))
                            {
                                // match_name is the fourth line of the record, the same text used
                                // as the appointment subject.
                                MessageBox.Show(match_name, "Next Game", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    // Shown after the loop whether or not any match was announced.
                    MessageBox.Show("There are no more games today!", "Next Game", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (htStreams.Contains("_main_c1"))
                    {
                        ((IStream)htStreams["_main_c1"]).Close();
                        htStreams.Remove("_main_c1");
                        GC.Collect();
                    }
                }
                Cursor.Current = Cursors.Default;
                functionReturnValue = "";
            }
            catch (System.Exception e0)
            {
                ShowError(e0, "__main_imagebutton9_click");
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Hides the add button while it is pressed, so its image shows.
        /// </summary>
        private string __main_imagebutton1_buttondown()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton1.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton1_buttondown");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Schedule menu. It sets label1 to 'yes', shows only the schedule panel, and fills the
        /// list the same way the check box handler does. While label1 reads 'yes', later combo box
        /// changes rebuild the list.
        /// </summary>
        private string __main_menu2_click()
        {
            string functionReturnValue = "";
            string Event_Date = "";
            string stage_venue = "";
            string start_time = "";
            string e1 = "";
            string match_name = "";
            string match_number = "";
            string time_zone = "";
            string s_event = "";
            string comp_clock = "";
            string Samsung_Clock = "";
            string tim_format = "";
            string tim_format1 = "";
            try {
                Cursor.Current = Cursors.WaitCursor;
                // time_zone holds minutes and comp_clock hours. The table is the same as in the
                // other handlers; for example, index 13 keeps both at 0 for plain GMT.
                time_zone = "0";
                comp_clock = "0";
                Samsung_Clock = "0";
                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                {
                    comp_clock = (-12).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "1")
                {
                    comp_clock = (-11).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "2")
                {
                    comp_clock = (-10).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "3")
                {
                    comp_clock = (-9).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "4")
                {
                    comp_clock = (-8).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "5")
                {
                    comp_clock = (-7).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "6")
                {
                    comp_clock = (-6).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "7")
                {
                    comp_clock = (-5).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "8")
                {
                    comp_clock = (-4).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "9")
                {
                    comp_clock = (-3).ToString(cul);
                    time_zone = (-30).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "10")
                {
                    comp_clock = (-3).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "11")
                {
                    comp_clock = (-2).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "12")
                {
                    comp_clock = (-1).ToString(cul);
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "13")
                {
                    comp_clock = "0";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "14")
                {
                    comp_clock = "1";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "15")
                {
                    comp_clock = "2";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "16")
                {
                    comp_clock = "3";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "17")
                {
                    comp_clock = "3";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "18")
                {
                    comp_clock = "4";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "19")
                {
                    comp_clock = "4";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "20")
                {
                    comp_clock = "5";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "21")
                {
                    comp_clock = "5";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "22")
                {
                    comp_clock = "5";
                    time_zone = "45";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "23")
                {
                    comp_clock = "6";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "24")
                {
                    comp_clock = "6";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "25")
                {
                    comp_clock = "7";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "26")
                {
                    comp_clock = "8";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "27")
                {
                    comp_clock = "9";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "28")
                {
                    comp_clock = "9";
                    time_zone = "30";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "29")
                {
                    comp_clock = "10";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "30")
                {
                    comp_clock = "11";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "31")
                {
                    comp_clock = "12";
                }
                if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                {
                    comp_clock = "13";
                }
                __main_listbox1.Items.Clear();
                // This is the flag that __main_combobox1_selectionchanged reads, and 'yes' turns
                // its rebuild on.
                __main_label1.Text = "yes";
                // Panels 2 and 3 are hidden before panel 1 is shown, so only the schedule panel
                // ends up visible.
                __main_panel2.Visible = false;
                __main_panel3.Visible = false;
                __main_panel1.Visible = true;
                if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                {
                    htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                    s_event = e1 == null ? "@eof@" : e1;
                    while (!LCompareEqual(s_event, "@eof@"))
                    {
                        Samsung_Clock = "0";
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        match_number = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        Event_Date = Other.DateTimeParse(s_event, dateFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        timeFormat = "HH:mm:ss";
                        // Example of the day rules: a 14:00 kickoff at index 30 (GMT +11) reaches
                        // 01:00 on the next day, so the 14:00 rule below sets the offset to 1.
                        if (LCompareEqual(s_event, "11:30:00"))
                        {
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                            {
                                Samsung_Clock = (-1).ToString(cul);
                            }
                            if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                            {
                                Samsung_Clock = "1";
                            }
                        }
                        if (LCompareEqual(s_event, "14:00:00") && __main_combobox1.SelectedIndex >= 29)
                        {
                            Samsung_Clock = "1";
                        }
                        if (LCompareEqual(s_event, "18:30:00") && __main_combobox1.SelectedIndex >= 21)
                        {
                            Samsung_Clock = "1";
                        }
                        start_time = Other.DateTimeParse(s_event, timeFormat).ToString(cul);
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        match_name = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        stage_venue = s_event;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        if (LCompareEqual(s_event, "@eof@")) break;
                        start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(comp_clock == "" ? 0 : double.Parse(comp_clock, cul)).AddMinutes(time_zone == "" ? 0 : double.Parse(time_zone, cul)).Ticks.ToString(cul);
                        // Here tim_format1 is the 24-hour zone-shifted time, used only for the
                        // daylight-saving test. tim_format below holds the display text.
                        tim_format1 = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                        if (__main_checkbox1.Checked)
                        {
                            if (LCompareEqual(tim_format1, "23:00:00") || LCompareEqual(tim_format1, "23:30:00") || LCompareEqual(tim_format1, "23:45:00"))
                            {
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                {
                                    Samsung_Clock = "0";
                                }
                                else
                                {
                                    Samsung_Clock = "1";
                                }
                            }
                            start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(1).Ticks.ToString(cul);
                        }
                        timeFormat = "hh:mm tt";
                        // 12-hour display text, for example '01:00 AM' for the 14:00 kickoff at
                        // GMT +11.
                        tim_format = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                        Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).AddDays(Samsung_Clock == "" ? 0 : double.Parse(Samsung_Clock, cul)).Ticks.ToString(cul);
                        dateFormat = "MM/dd/yyyy";
                        Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).ToString(dateFormat, cul);
                        // Same four list items per match as in the other list handlers.
                        __main_listbox1.Items.Add(match_number + ") on " + Event_Date + " at " + tim_format);
                        __main_listbox1.Items.Add(match_name);
                        __main_listbox1.Items.Add(stage_venue);
                        __main_listbox1.Items.Add("----------------------------");
                    }
                    if (htStreams.Contains("_main_c1"))
                    {
                        ((IStream)htStreams["_main_c1"]).Close();
                        htStreams.Remove("_main_c1");
                        GC.Collect();
                    }
                }
                Cursor.Current = Cursors.Default;
                functionReturnValue = "";
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_menu2_click");
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Save button. It rewrites the schedule file with the current zone text and 'yes' or 'no'
        /// as its first two lines, keeping the lines after them. It writes to a temporary file in
        /// the same folder, copies that over the schedule file with overwrite on, then deletes the
        /// temporary file. The 'saved' note appears even when there was no schedule file and
        /// nothing was written.
        /// </summary>
        private string __main_imagebutton8_click()
        {
            string functionReturnValue = "";
            string wfn = "";
            string wdt = "";
            string time_zone = "";
            string e0 = "";
            try {
                Cursor.Current = Cursors.WaitCursor;
                // The combo box's text is saved, and __main_app_start later restores it as text.
                time_zone = __main_combobox1.Text;
                if (__main_checkbox1.Checked)
                {
                    wfn = "yes";
                }
                else
                {
                    wfn = "no";
                }
                if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                {
                    // The writer is opened first with append off, so any earlier temporary file is
                    // replaced.
                    htStreams.Add("_main_c2", new CStreamWriter(Path.Combine(b4pdir,"Bkb.txt"), false, System.Text.Encoding.UTF8));
                    htStreams.Add("_main_c3", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                    ((StreamWriter)htStreams["_main_c2"]).WriteLine(time_zone);
                    ((StreamWriter)htStreams["_main_c2"]).WriteLine(wfn);
                    // The two old header lines are read and dropped, because the new ones have
                    // just been written above.
                    e0 = ((StreamReader)htStreams["_main_c3"]).ReadLine();
                    wdt = e0 == null ? "@eof@" : e0;
                    e0 = ((StreamReader)htStreams["_main_c3"]).ReadLine();
                    wdt = e0 == null ? "@eof@" : e0;
                    // Each pass reads a line and then writes it, so the final write is the end
                    // marker itself, and the rewritten file ends with a line reading '@eof@'. The
                    // readers treat that line as the end. If the old file already has the line,
                    // copying stops there, so the marker appears only once.
                    while (!LCompareEqual(wdt, "@eof@"))
                    {
                        e0 = ((StreamReader)htStreams["_main_c3"]).ReadLine();
                        wdt = e0 == null ? "@eof@" : e0;
                        ((StreamWriter)htStreams["_main_c2"]).WriteLine(wdt);
                    }
                    // Both streams are closed and removed before the copy, because the copy reads
                    // the temporary file and overwrites the schedule file the reader had open.
                    if (htStreams.Contains("_main_c2"))
                    {
                        ((IStream)htStreams["_main_c2"]).Close();
                        htStreams.Remove("_main_c2");
                        GC.Collect();
                    }
                    if (htStreams.Contains("_main_c3"))
                    {
                        ((IStream)htStreams["_main_c3"]).Close();
                        htStreams.Remove("_main_c3");
                        GC.Collect();
                    }
                    // Path.GetFileName returns a bare file name unchanged, so the target is the
                    // schedule file in b4pdir.
                    File.Copy(Path.Combine(b4pdir,"Bkb.txt"), Path.Combine(b4pdir,Path.GetFileName("FIFA_2010.txt")), true);
                    File.Delete(Path.Combine(b4pdir,"Bkb.txt"));
                }
                Cursor.Current = Cursors.Default;
                MessageBox.Show("GMT & DLS data have been saved", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                functionReturnValue = "";
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton8_click");
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Matches button: opens the matches page in the browser at the fixed first path, or warns
        /// when that file is absent.
        /// </summary>
        private string __main_imagebutton10_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/matches/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                functionReturnValue = "";
            }
            catch (System.Exception e0)
            {
                ShowError(e0, "__main_imagebutton10_click");
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Shows the remove button again when it is released.
        /// </summary>
        private string __main_imagebutton2_buttonup()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton2.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton2_buttonup");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Site link. It tries the first browser path, then the second, and warns when neither file
        /// exists. As in the donate handler, b4pdir does not affect these rooted paths.
        /// </summary>
        private string __main_imagebutton7_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://worldcup-schedule.example/");
                }
                else if (File.Exists(Path.Combine(b4pdir,@"\Windows\iexplore.exe")))
                {
                    Other.Shell(@"\Windows\iexplore.exe", @"http://worldcup-schedule.example/");
                }
                else
                {
                    MessageBox.Show("There are no internet browsers available!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton7_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// About panel's back button: hides all three panels, which shows the home screen.
        /// </summary>
        private string __main_imagebutton4_click()
        {
            string functionReturnValue = "";
            try {
                __main_panel1.Visible = false;
                __main_panel2.Visible = false;
                __main_panel3.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton4_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: opens the same standings page as the other seven group images.
        /// </summary>
        private string __main_image11_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image11_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Hides the groups button while it is pressed, so the image under it shows.
        /// </summary>
        private string __main_imagebutton3_buttondown()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton3.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton3_buttondown");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Shows the groups button again when it is released.
        /// </summary>
        private string __main_imagebutton3_buttonup()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton3.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton3_buttonup");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: opens the same standings page, or warns when the browser file is
        /// absent.
        /// </summary>
        private string __main_image5_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image5_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Schedule panel's back button. It sets label1 to 'no', so combo box changes stop
        /// rebuilding the list, then hides all three panels.
        /// </summary>
        private string __main_imagebutton5_click()
        {
            string functionReturnValue = "";
            try {
                __main_label1.Text = "no";
                __main_panel1.Visible = false;
                __main_panel2.Visible = false;
                __main_panel3.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton5_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Remove button. After a Yes, it opens the appointment collection and, for each record in
        /// the old schedule file and then the current one, removes one appointment whose Subject
        /// equals the record's match name. Without a Yes, nothing changes.
        /// </summary>
        private string __main_imagebutton2_click()
        {
            string functionReturnValue = "";
            string match_name = "";
            string event1 = "";
            string e1 = "";
            string s_event = "";
            try {
                if (MessageBox.Show("Is it OK to remove all FIFA World Cup 2010 games from your device calendar?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Remove followed by Add replaces the previous collection under the same key.
                    // Add alone would throw the second time this runs.
                    htControls.Remove("__main_pimcol");
                    __main_pimcol = new Dbasic.Email.PimCollection("Appointments");
                    htControls.Add("__main_pimcol", __main_pimcol);
                    // htShemotAzamim is keyed by the object itself. The Contains test keeps a
                    // second Add of the same object from throwing.
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_pimcol)) CEnhancedObject.htShemotAzamim.Add(__main_pimcol, "__main_pimcol");
                    // The old file is read first. If it is absent, that pass is skipped and only
                    // the current file is used.
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010_OLD.txt")))
                    {
                        htStreams.Add("_main_d3", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010_OLD.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            // The record's first three lines (number, date, time) are read only to
                            // move forward. The fourth line is the subject to look up.
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d3"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            // The venue and sixth lines are skipped. A missing sixth line ends the
                            // pass before that record is searched.
                            if (LCompareEqual(s_event, "@eof@")) break;
                            // FindItem yields an index, or -1 when no Subject matches. One call
                            // per record removes at most one appointment for that name.
                            event1 = __main_pimcol.FindItem("Subject", match_name).ToString(cul);
                            if (!LCompareEqual(event1, (-1).ToString(cul)))
                            {
                                // The index text is parsed back into a number and passed to
                                // RemoveItem as an int.
                                __main_pimcol.RemoveItem((int)(event1 == "" ? 0 : double.Parse(event1, cul)));
                            }
                        }
                        if (htStreams.Contains("_main_d3"))
                        {
                            ((IStream)htStreams["_main_d3"]).Close();
                            htStreams.Remove("_main_d3");
                            GC.Collect();
                        }
                    }
                    // The current file uses its own key, '_main_d4', so its reader never collides
                    // with the old file's key.
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                    {
                        htStreams.Add("_main_d4", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d4"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            if (LCompareEqual(s_event, "@eof@")) break;
                            event1 = __main_pimcol.FindItem("Subject", match_name).ToString(cul);
                            if (!LCompareEqual(event1, (-1).ToString(cul)))
                            {
                                __main_pimcol.RemoveItem((int)(event1 == "" ? 0 : double.Parse(event1, cul)));
                            }
                        }
                        if (htStreams.Contains("_main_d4"))
                        {
                            ((IStream)htStreams["_main_d4"]).Close();
                            htStreams.Remove("_main_d4");
                            GC.Collect();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    // Shown after both passes, even when neither file existed.
                    MessageBox.Show("FIFA 2010 schedule has been removed from the calendar", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                functionReturnValue = "";
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton2_click");
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Group image click: same standings page and same missing-browser warning as the other
        /// group images.
        /// </summary>
        private string __main_image4_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image4_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: same standings page as the rest of the group images.
        /// </summary>
        private string __main_image7_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image7_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: same standings page, opened through the fixed browser path.
        /// </summary>
        private string __main_image8_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image8_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Groups button: toggles the groups panel. When it is showing, all three panels are
        /// hidden; otherwise panels 1 and 3 are hidden and panel 2 is shown.
        /// </summary>
        private string __main_imagebutton3_click()
        {
            string functionReturnValue = "";
            try {
                if (__main_panel2.Visible)
                {
                    __main_panel1.Visible = false;
                    __main_panel2.Visible = false;
                    __main_panel3.Visible = false;
                }
                else
                {
                    __main_panel1.Visible = false;
                    __main_panel3.Visible = false;
                    __main_panel2.Visible = true;
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton3_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Hides the next-game button while it is pressed, so its image shows.
        /// </summary>
        private string __main_imagebutton9_buttondown()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton9.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton9_buttondown");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Add button. After a Yes, it first removes appointments matching the match names in the
        /// old and current schedule files, so a repeat run replaces one earlier entry per name
        /// rather than adding beside it. It then adds one appointment per record, with the zone,
        /// day and daylight-saving shifts applied.
        /// </summary>
        private string __main_imagebutton1_click()
        {
            string functionReturnValue = "";
            string Event_Date = "";
            string event1 = "";
            string start_time = "";
            string e1 = "";
            string match_name = "";
            string s_event = "";
            string tim_format = "";
            string time_zone = "";
            string time_difference = "";
            string zone_difference = "";
            try {
                if (MessageBox.Show("Is it OK to add all FIFA World Cup 2010 games to your device calendar? Please make sure that GMT time difference is selected correctly before you press YES {" + __main_combobox1.Text + "}", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    htControls.Remove("__main_pimcol");
                    __main_pimcol = new Dbasic.Email.PimCollection("Appointments");
                    htControls.Add("__main_pimcol", __main_pimcol);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_pimcol)) CEnhancedObject.htShemotAzamim.Add(__main_pimcol, "__main_pimcol");
                    // The removal passes use the keys '_main_d1' and '_main_d2', separate from the
                    // '_main_c1' key that the adding pass opens later.
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010_OLD.txt")))
                    {
                        htStreams.Add("_main_d1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010_OLD.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            // match_name holds the fourth line of the record here, the same line
                            // written as Subject when adding. The date and time lines before it
                            // are read and skipped.
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            if (LCompareEqual(s_event, "@eof@")) break;
                            event1 = __main_pimcol.FindItem("Subject", match_name).ToString(cul);
                            if (!LCompareEqual(event1, (-1).ToString(cul)))
                            {
                                __main_pimcol.RemoveItem((int)(event1 == "" ? 0 : double.Parse(event1, cul)));
                            }
                        }
                        if (htStreams.Contains("_main_d1"))
                        {
                            ((IStream)htStreams["_main_d1"]).Close();
                            htStreams.Remove("_main_d1");
                            GC.Collect();
                        }
                    }
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                    {
                        htStreams.Add("_main_d2", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_d2"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            if (LCompareEqual(s_event, "@eof@")) break;
                            event1 = __main_pimcol.FindItem("Subject", match_name).ToString(cul);
                            if (!LCompareEqual(event1, (-1).ToString(cul)))
                            {
                                __main_pimcol.RemoveItem((int)(event1 == "" ? 0 : double.Parse(event1, cul)));
                            }
                        }
                        if (htStreams.Contains("_main_d2"))
                        {
                            ((IStream)htStreams["_main_d2"]).Close();
                            htStreams.Remove("_main_d2");
                            GC.Collect();
                        }
                    }
                    // The offsets are computed after both removal passes. The table is the same;
                    // for example, index 24 gives 6 hours and 30 minutes.
                    time_zone = "0";
                    zone_difference = "0";
                    time_difference = "0";
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                    {
                        zone_difference = (-12).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "1")
                    {
                        zone_difference = (-11).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "2")
                    {
                        zone_difference = (-10).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "3")
                    {
                        zone_difference = (-9).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "4")
                    {
                        zone_difference = (-8).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "5")
                    {
                        zone_difference = (-7).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "6")
                    {
                        zone_difference = (-6).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "7")
                    {
                        zone_difference = (-5).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "8")
                    {
                        zone_difference = (-4).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "9")
                    {
                        zone_difference = (-3).ToString(cul);
                        time_zone = (-30).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "10")
                    {
                        zone_difference = (-3).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "11")
                    {
                        zone_difference = (-2).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "12")
                    {
                        zone_difference = (-1).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "13")
                    {
                        zone_difference = "0";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "14")
                    {
                        zone_difference = "1";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "15")
                    {
                        zone_difference = "2";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "16")
                    {
                        zone_difference = "3";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "17")
                    {
                        zone_difference = "3";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "18")
                    {
                        zone_difference = "4";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "19")
                    {
                        zone_difference = "4";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "20")
                    {
                        zone_difference = "5";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "21")
                    {
                        zone_difference = "5";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "22")
                    {
                        zone_difference = "5";
                        time_zone = "45";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "23")
                    {
                        zone_difference = "6";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "24")
                    {
                        zone_difference = "6";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "25")
                    {
                        zone_difference = "7";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "26")
                    {
                        zone_difference = "8";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "27")
                    {
                        zone_difference = "9";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "28")
                    {
                        zone_difference = "9";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "29")
                    {
                        zone_difference = "10";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "30")
                    {
                        zone_difference = "11";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "31")
                    {
                        zone_difference = "12";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                    {
                        zone_difference = "13";
                    }
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                    {
                        htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            // Day offset reset for every record, as in the list handlers.
                            time_difference = "0";
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            Event_Date = Other.DateTimeParse(s_event, dateFormat).ToString(cul);
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            timeFormat = "HH:mm:ss";
                            // Day-crossing rules for the raw kickoff, as in the list handlers.
                            if (LCompareEqual(s_event, "11:30:00"))
                            {
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                {
                                    time_difference = (-1).ToString(cul);
                                }
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                                {
                                    time_difference = "1";
                                }
                            }
                            if (LCompareEqual(s_event, "14:00:00") && __main_combobox1.SelectedIndex >= 29)
                            {
                                time_difference = "1";
                            }
                            if (LCompareEqual(s_event, "18:30:00") && __main_combobox1.SelectedIndex >= 21)
                            {
                                time_difference = "1";
                            }
                            start_time = Other.DateTimeParse(s_event, timeFormat).ToString(cul);
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            if (LCompareEqual(s_event, "@eof@")) break;
                            // Hours and then minutes are added to the kickoff ticks. timeFormat
                            // stays 'HH:mm:ss' through this loop, so tim_format is 24-hour text
                            // for the daylight-saving test, and this handler leaves the field in
                            // that form.
                            start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(zone_difference == "" ? 0 : double.Parse(zone_difference, cul)).AddMinutes(time_zone == "" ? 0 : double.Parse(time_zone, cul)).Ticks.ToString(cul);
                            tim_format = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                            if (__main_checkbox1.Checked)
                            {
                                if (LCompareEqual(tim_format, "23:00:00") || LCompareEqual(tim_format, "23:30:00") || LCompareEqual(tim_format, "23:45:00"))
                                {
                                    if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                    {
                                        time_difference = "0";
                                    }
                                    else
                                    {
                                        time_difference = "1";
                                    }
                                }
                                start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(1).Ticks.ToString(cul);
                            }
                            // The offset is added to the date, which is then formatted and later
                            // parsed back through the same MM/dd/yyyy pattern.
                            Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).AddDays(time_difference == "" ? 0 : double.Parse(time_difference, cul)).Ticks.ToString(cul);
                            dateFormat = "MM/dd/yyyy";
                            Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).ToString(dateFormat, cul);
                            // A new collection and a new appointment are created and registered
                            // for every record, replacing the previous ones under the same keys.
                            htControls.Remove("__main_pimcol");
                            __main_pimcol = new Dbasic.Email.PimCollection("Appointments");
                            htControls.Add("__main_pimcol", __main_pimcol);
                            if (!CEnhancedObject.htShemotAzamim.Contains(__main_pimcol)) CEnhancedObject.htShemotAzamim.Add(__main_pimcol, "__main_pimcol");
                            htControls.Remove("__main_appointment");
                            __main_appointment = new Dbasic.Email.Appointment();
                            htControls.Add("__main_appointment", __main_appointment);
                            if (!CEnhancedObject.htShemotAzamim.Contains(__main_appointment)) CEnhancedObject.htShemotAzamim.Add(__main_appointment, "__main_appointment");
                            // CreateNew starts a new item. The fields below are set on it before
                            // AddItem stores its Value in the collection.
                            __main_appointment.CreateNew();
                            __main_appointment.Subject = match_name;
                            __main_appointment.Duration = 120;
                            // The reminder is set for ten minutes before the start and switched on
                            // two lines down.
                            __main_appointment.ReminderMinutesBeforeStart = 10;
                            __main_appointment.Categories = "Private";
                            __main_appointment.ReminderSet = true;
                            // Start is the date's ticks plus the kickoff's time of day. The modulo
                            // by TicksPerDay drops whatever date the time parse gave, so any day
                            // crossed by the shift is carried by the day offset instead. Example:
                            // 18:30 at index 21 gives 00:00 with offset 1, so the start is
                            // midnight after the file's date. With daylight saving on, it is 01:00
                            // on that next day.
                            __main_appointment.Start = (long)(Other.DateTimeParse(Event_Date, dateFormat) + (start_time == "" ? 0 : double.Parse(start_time, cul)) % TimeSpan.TicksPerDay);
                            __main_pimcol.AddItem(__main_appointment.Value);
                        }
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream)htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            GC.Collect();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    // Shown once all records are processed, even when the schedule file was
                    // absent.
                    MessageBox.Show("FIFA 2010 schedule has been added to the calendar", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                functionReturnValue = "";
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton1_click");
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Shows the add button again when it is released.
        /// </summary>
        private string __main_imagebutton1_buttonup()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton1.Visible = true;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton1_buttonup");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Groups panel's back button: hides all three panels.
        /// </summary>
        private string __main_imagebutton6_click()
        {
            string functionReturnValue = "";
            try {
                __main_panel1.Visible = false;
                __main_panel2.Visible = false;
                __main_panel3.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton6_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Exit menu. It closes mainForm when set; otherwise it tears everything down through
        /// CloseProgram.
        /// </summary>
        private string __main_menu5_click()
        {
            string functionReturnValue = "";
            try {
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_menu5_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: same standings page as the other group images.
        /// </summary>
        private string __main_image9_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image9_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Group image click: same standings page, or the same warning when the browser file is
        /// absent.
        /// </summary>
        private string __main_image10_click()
        {
            string functionReturnValue = "";
            try {
                if (File.Exists(Path.Combine(b4pdir,@"\Windows\OperaL.exe")))
                {
                    Other.Shell(@"\Windows\OperaL.exe", @"http://www.fifa.com/worldcup/standings/");
                }
                else
                {
                    MessageBox.Show("Opera Mobile browsers dose not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_image10_click");
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Combo box handler. While label1 reads 'yes' (the schedule panel was opened from the
        /// menu), it rebuilds the list for the newly selected zone using the same steps as the
        /// check box handler; otherwise it does nothing. The index is read from the combo box
        /// itself.
        /// </summary>
        private string __main_combobox1_selectionchanged(string var__main_index, string var__main_value)
        {
            string functionReturnValue = "";
            string Event_Date = "";
            string stage_venue = "";
            string start_time = "";
            string e1 = "";
            string match_name = "";
            string Event_Time = "";
            string time_zone = "";
            string zone_difference = "";
            string time_difference = "";
            string s_event = "";
            string match_number = "";
            string tim_format1 = "";
            try {
                // The flag keeps selection changes made before the schedule menu is first used, or
                // after its back button, from touching the list.
                if (__main_label1.Text == "yes")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    time_zone = "0";
                    zone_difference = "0";
                    time_difference = "0";
                    // Same table. For example, index 9 gives -3 hours and -30 minutes, so a 16:00
                    // kickoff becomes 12:30.
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                    {
                        zone_difference = (-12).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "1")
                    {
                        zone_difference = (-11).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "2")
                    {
                        zone_difference = (-10).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "3")
                    {
                        zone_difference = (-9).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "4")
                    {
                        zone_difference = (-8).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "5")
                    {
                        zone_difference = (-7).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "6")
                    {
                        zone_difference = (-6).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "7")
                    {
                        zone_difference = (-5).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "8")
                    {
                        zone_difference = (-4).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "9")
                    {
                        zone_difference = (-3).ToString(cul);
                        time_zone = (-30).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "10")
                    {
                        zone_difference = (-3).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "11")
                    {
                        zone_difference = (-2).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "12")
                    {
                        zone_difference = (-1).ToString(cul);
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "13")
                    {
                        zone_difference = "0";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "14")
                    {
                        zone_difference = "1";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "15")
                    {
                        zone_difference = "2";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "16")
                    {
                        zone_difference = "3";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "17")
                    {
                        zone_difference = "3";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "18")
                    {
                        zone_difference = "4";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "19")
                    {
                        zone_difference = "4";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "20")
                    {
                        zone_difference = "5";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "21")
                    {
                        zone_difference = "5";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "22")
                    {
                        zone_difference = "5";
                        time_zone = "45";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "23")
                    {
                        zone_difference = "6";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "24")
                    {
                        zone_difference = "6";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "25")
                    {
                        zone_difference = "7";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "26")
                    {
                        zone_difference = "8";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "27")
                    {
                        zone_difference = "9";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "28")
                    {
                        zone_difference = "9";
                        time_zone = "30";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "29")
                    {
                        zone_difference = "10";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "30")
                    {
                        zone_difference = "11";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "31")
                    {
                        zone_difference = "12";
                    }
                    if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                    {
                        zone_difference = "13";
                    }
                    // The list is cleared before reading, so each change shows only the new zone's
                    // times.
                    __main_listbox1.Items.Clear();
                    if (File.Exists(Path.Combine(b4pdir,"FIFA_2010.txt")))
                    {
                        htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir,"FIFA_2010.txt"), System.Text.Encoding.UTF8));
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                        s_event = e1 == null ? "@eof@" : e1;
                        while (!LCompareEqual(s_event, "@eof@"))
                        {
                            // Day offset reset for every record.
                            time_difference = "0";
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_number = s_event;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            Event_Date = Other.DateTimeParse(s_event, dateFormat).ToString(cul);
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            timeFormat = "HH:mm:ss";
                            // Same raw-kickoff day rules as in the other list handlers.
                            if (LCompareEqual(s_event, "11:30:00"))
                            {
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                {
                                    time_difference = (-1).ToString(cul);
                                }
                                if (__main_combobox1.SelectedIndex.ToString(cul) == "32")
                                {
                                    time_difference = "1";
                                }
                            }
                            if (LCompareEqual(s_event, "14:00:00") && __main_combobox1.SelectedIndex >= 29)
                            {
                                time_difference = "1";
                            }
                            if (LCompareEqual(s_event, "18:30:00") && __main_combobox1.SelectedIndex >= 21)
                            {
                                time_difference = "1";
                            }
                            start_time = Other.DateTimeParse(s_event, timeFormat).ToString(cul);
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            match_name = s_event;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            stage_venue = s_event;
                            e1 = ((StreamReader)htStreams["_main_c1"]).ReadLine();
                            s_event = e1 == null ? "@eof@" : e1;
                            if (LCompareEqual(s_event, "@eof@")) break;
                            // Example at index 28 (GMT +9:30): 11:30 becomes 21:00, with no day
                            // change.
                            start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(zone_difference == "" ? 0 : double.Parse(zone_difference, cul)).AddMinutes(time_zone == "" ? 0 : double.Parse(time_zone, cul)).Ticks.ToString(cul);
                            Event_Time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                            // The daylight-saving hour and its midnight check work as in the check
                            // box handler.
                            if (__main_checkbox1.Checked)
                            {
                                if (LCompareEqual(Event_Time, "23:00:00") || LCompareEqual(Event_Time, "23:30:00") || LCompareEqual(Event_Time, "23:45:00"))
                                {
                                    if (__main_combobox1.SelectedIndex.ToString(cul) == "0")
                                    {
                                        time_difference = "0";
                                    }
                                    else
                                    {
                                        time_difference = "1";
                                    }
                                }
                                start_time = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).AddHours(1).Ticks.ToString(cul);
                            }
                            // 12-hour display text from here on, for example '10:00 PM' for 21:00
                            // plus the daylight-saving hour.
                            timeFormat = "hh:mm tt";
                            tim_format1 = new DateTime((long)(start_time == "" ? 0 : double.Parse(start_time, cul))).ToString(timeFormat, cul);
                            Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).AddDays(time_difference == "" ? 0 : double.Parse(time_difference, cul)).Ticks.ToString(cul);
                            dateFormat = "MM/dd/yyyy";
                            Event_Date = new DateTime((long)(Event_Date == "" ? 0 : double.Parse(Event_Date, cul))).ToString(dateFormat, cul);
                            __main_listbox1.Items.Add(match_number + ") on " + Event_Date + " at " + tim_format1);
                            __main_listbox1.Items.Add(match_name);
                            __main_listbox1.Items.Add(stage_venue);
                            __main_listbox1.Items.Add("----------------------------");
                        }
                        // The reader is closed and its key removed, so the next list rebuild can
                        // open '_main_c1' again.
                        if (htStreams.Contains("_main_c1"))
                        {
                            ((IStream)htStreams["_main_c1"]).Close();
                            htStreams.Remove("_main_c1");
                            GC.Collect();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                functionReturnValue = "";
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_combobox1_selectionchanged");
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Hides the matches button while it is pressed, so its image shows.
        /// </summary>
        private string __main_imagebutton10_buttondown()
        {
            string functionReturnValue = "";
            try {
                __main_imagebutton10.Visible = false;
                return functionReturnValue;
            }
            catch (System.Exception e)
            {
                ShowError(e, "__main_imagebutton10_buttondown");
                return functionReturnValue;
            }
        }
        #endregion Sub
    }
}
