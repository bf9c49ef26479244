// Stand-in for DevExpress (not served here): the editors of DevExpress.XtraEditors on top of the
// System.Windows.Forms controls, with only the members that the library calls.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, Vertical }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Keeps the form at least as large as MinimumSize, which Mono's AutoSize passes over.
        /// </summary>
        protected override void SetBoundsCore(int aX, int aY, int aWidth, int aHeight, BoundsSpecified aSpecified)
        {
            base.SetBoundsCore(aX, aY, Math.Max(aWidth, MinimumSize.Width), Math.Max(aHeight, MinimumSize.Height), aSpecified);
        }
    }

    /// <summary>
    /// SimpleButton derives from the WinForms Button in this stub, whereas in DevExpress it derives
    /// from DevExpress's own BaseButton.
    /// </summary>
    public class SimpleButton : Button
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public LayoutControl StyleController { get; set; }

        /// <summary>
        /// Draws the text as the appearance's text options say, where they are in use.
        /// </summary>
        protected override void OnPaint(PaintEventArgs aPaintEventArgs)
        {
            if (!Appearance.Options.UseTextOptions)
            {
                base.OnPaint(aPaintEventArgs);
                return;
            }
            TextFormatFlags vFlags = Appearance.TextOptions.WordWrap == WordWrap.NoWrap ? TextFormatFlags.SingleLine : TextFormatFlags.WordBreak;
            if (Appearance.TextOptions.VAlignment == VertAlignment.Center)
            {
                vFlags |= TextFormatFlags.VerticalCenter;
            }
            Rectangle vBounds = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            TextRenderer.DrawText(aPaintEventArgs.Graphics, Text, Font, vBounds, ForeColor, vFlags);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }
        public LayoutControl StyleController { get; set; }
    }

    /// <summary>Shows the picture that EditValue holds.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(this); }

        public RepositoryItemPictureEdit Properties { get; }
        public LayoutControl StyleController { get; set; }
        /// <summary>
        /// EditValue keeps only an Image here and turns any other value into null, whereas
        /// DevExpress's PictureEdit also takes picture bytes.
        /// </summary>
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum CameraMenuItemVisibility { Auto }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. Nothing draws the editor here: PerformClick raises Click as a user's click on it would.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public event EventHandler Click;

        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas in DevExpress they hold back the
        /// item's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem
    {
        public Control PopupControl { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit _edit;

        internal RepositoryItemCheckEdit(CheckEdit aEdit) { _edit = aEdit; }

        public string Caption { get { return _edit.Text; } set { _edit.Text = value; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureEdit _edit;
        private BorderStyles _borderStyle;

        internal RepositoryItemPictureEdit(PictureEdit aEdit)
        {
            _edit = aEdit;
            Appearance = new AppearanceObject(aEdit);
        }

        public AppearanceObject Appearance { get; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; }
        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                _edit.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
    }
}
