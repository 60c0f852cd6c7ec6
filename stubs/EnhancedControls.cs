// Stand-in for the Dbasic.EnhancedControls runtime library that src/b4p.cs was generated against:
// Windows Forms controls that draw their pictures and run the program's handlers, found by name
// in b4p.htSubs ("<control name>_<event>"), when their events fire.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
    public interface IEnhancedControl
    {
        void AddRunTimeEvent(string eventName, string subName);
    }

    /// <summary>
    /// Names of plain (non-control) objects, and the handler calls shared by the controls.
    /// </summary>
    public class CEnhancedObject
    {
        b4p program;
        public Hashtable htShemotAzamim = new Hashtable();
        public CEnhancedObject(b4p program)
        {
            this.program = program;
        }
        public void AddRunTimeEvent(object target, string name, string eventName, string subName)
        {
            target.GetType().GetEvent(eventName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .AddEventHandler(target, new EventHandler(delegate { RunSub(subName); }));
        }
        /// <summary>
        /// Runs the handler of that name when the program has one; arguments go as strings.
        /// </summary>
        internal void RunSub(string subName, params object[] args)
        {
            Delegate sub = program.htSubs[subName] as Delegate;
            if (sub != null) sub.DynamicInvoke(args);
        }
    }

    public class CEnhancedForm : Form
    {
        b4p program;
        public string name;
        /// <summary>
        /// Draws on the form's background surface.
        /// </summary>
        public Graphics graphics;
        public CEnhancedForm(b4p program)
        {
            this.program = program;
            ClientSize = new Size(480, 750);
            BackgroundImage = new Bitmap(480, 750);
            graphics = Graphics.FromImage(BackgroundImage);
        }
        public Bitmap MyBitmap
        {
            set { graphics.DrawImage(value, 0, 0, BackgroundImage.Width, BackgroundImage.Height); Invalidate(); }
        }
        public void AddEvents()
        {
        }
        public void show()
        {
            program.shownForm = this;
            if (program.mainForm == null) program.mainForm = this;
            Show();
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (this == program.mainForm) program.CloseProgram();
        }
    }

    public class CEnhancedPanel : Panel
    {
        public string name;
        public CEnhancedPanel(b4p program)
        {
        }
        public void AddEvents()
        {
        }
    }

    public class CEnhancedLabel : Label
    {
        public string name;
        public CEnhancedLabel(b4p program)
        {
        }
    }

    public class CEnhancedListBox : ListBox
    {
        public string name;
        public CEnhancedListBox(b4p program)
        {
        }
        public void AddEvents()
        {
        }
    }

    /// <summary>
    /// Draws MyBitmap stretched over the control ("cStretchImage") or centred in it, leaving out
    /// the pixels of b4p.transColor when Transparent is set, and its Text over it.
    /// </summary>
    public class CEnhancedPicture : Control
    {
        protected b4p program;
        public string name;
        public string imageMode;
        public bool Transparent;
        public Bitmap MyBitmap;
        public CEnhancedPicture(b4p program)
        {
            this.program = program;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (MyBitmap != null)
            {
                ImageAttributes attributes = new ImageAttributes();
                if (Transparent) attributes.SetColorKey(program.transColor, program.transColor);
                Rectangle area = imageMode == "cStretchImage" ? ClientRectangle : new Rectangle((Width - MyBitmap.Width) / 2, (Height - MyBitmap.Height) / 2, MyBitmap.Width, MyBitmap.Height);
                e.Graphics.DrawImage(MyBitmap, area, 0, 0, MyBitmap.Width, MyBitmap.Height, GraphicsUnit.Pixel, attributes);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
            base.OnPaint(e);
        }
    }

    public class CEnhancedImage : CEnhancedPicture
    {
        public CEnhancedImage(b4p program) : base(program)
        {
        }
        public string MyImageMode
        {
            set { imageMode = value; }
        }
        public void AddEvents()
        {
            Click += delegate { program.CEnhancedObject.RunSub(name + "_click"); };
        }
    }

    public class CEnhancedImageButton : CEnhancedPicture
    {
        public CEnhancedImageButton(b4p program) : base(program)
        {
        }
        public void AddEvents()
        {
            Click += delegate { program.CEnhancedObject.RunSub(name + "_click"); };
            MouseDown += delegate { program.CEnhancedObject.RunSub(name + "_buttondown"); };
            MouseUp += delegate { program.CEnhancedObject.RunSub(name + "_buttonup"); };
        }
    }

    public class CEnhancedCombo : ComboBox
    {
        b4p program;
        public string name;
        public CEnhancedCombo(b4p program)
        {
            this.program = program;
        }
        public void AddEvents()
        {
            SelectedIndexChanged += delegate { program.CEnhancedObject.RunSub(name + "_selectionchanged", SelectedIndex.ToString(b4p.cul), Convert.ToString(SelectedItem, b4p.cul)); };
        }
    }

    /// <summary>
    /// Its click handler runs after Checked has toggled.
    /// </summary>
    public class CEnhancedCheckBox : CheckBox
    {
        b4p program;
        public string name;
        public CEnhancedCheckBox(b4p program)
        {
            this.program = program;
        }
        public void AddEvents()
        {
            Click += delegate { program.CEnhancedObject.RunSub(name + "_click"); };
        }
    }

    public class CEnhancedMenu : MenuItem
    {
        b4p program;
        public string name;
        public CEnhancedMenu(b4p program)
        {
            this.program = program;
        }
        /// <summary>
        /// Puts the item on the named form's main menu, or under the named menu item.
        /// </summary>
        public void AddToObject(string parentName)
        {
            Form form = program.htControls[parentName] as Form;
            if (form == null)
            {
                ((Menu)program.htControls[parentName]).MenuItems.Add(this);
                return;
            }
            if (form.Menu == null) form.Menu = new MainMenu();
            form.Menu.MenuItems.Add(this);
        }
        public void AddEvents()
        {
            Click += delegate { program.CEnhancedObject.RunSub(name + "_click"); };
        }
    }
}
