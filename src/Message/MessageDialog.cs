/*
 * Shows a modal dialog on the product background with a placeholder icon, white text and one
 * button for each result that the MessageBoxButtons value calls for. The constructor builds the
 * designer controls first and then sets the caption, text, icon name and the buttons from
 * GetDialogResults. Show disposes the dialog once ShowDialog returns the result of the pressed
 * button.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gartetix.DradaVo.Message
{
    public enum MessageDialogIcon
    {
        BusinessProcessLocked
    }

    /// <summary>
    /// The product's modal message dialog: icon, text and buttons on the dialog background.
    /// </summary>
    public class MessageDialog : XtraForm
    {
        #region Variables

        private PictureEdit pictureEditIcon;
        private LabelControl labelControlText;
        private FlowLayoutPanel flowLayoutPanelButtons;

        #endregion

        #region Constructor

        private MessageDialog(String aText, String aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
        {
            InitializeComponent();
            BackColor = GartetixColors.MessageDialogBackground;
            Text = aCaption;
            labelControlText.Text = aText;
            // The pictures of the icons are blank placeholders; the name tells which icon it is.
            pictureEditIcon.EditValue = new Bitmap(32, 32);
            pictureEditIcon.AccessibleName = aIcon.ToString();
            foreach (DialogResult vDialogResult in GetDialogResults(aButtons))
            {
                SimpleButton vButton = new SimpleButton();
                vButton.Text = vDialogResult.ToString();
                vButton.DialogResult = vDialogResult;
                // Child controls take the form's BackColor unless they set their own, so each
                // button gets the system colour instead of the dark dialog background.
                vButton.BackColor = SystemColors.Control;
                // The panel flows right to left, so the first result ends up rightmost: for YesNo,
                // Yes sits at the right edge and No to its left.
                flowLayoutPanelButtons.Controls.Add(vButton);
            }
            // GetDialogResults always returns at least one result, so Controls[0] exists; it is
            // the first result's button (OK, Yes, Abort or Retry), which Enter then presses.
            AcceptButton = (IButtonControl)flowLayoutPanelButtons.Controls[0];
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shows the dialog modal and returns the pressed button's result.
        /// </summary>
        public static DialogResult Show(String aText, String aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
        {
            using (MessageDialog vMessageDialog = new MessageDialog(aText, aCaption, aButtons, aIcon))
            {
                return vMessageDialog.ShowDialog();
            }
        }

        private static DialogResult[] GetDialogResults(MessageBoxButtons aButtons)
        {
            switch (aButtons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                // OK, and every value not listed above, gives a single OK button.
                default:
                    return new[] { DialogResult.OK };
            }
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            pictureEditIcon = new PictureEdit();
            labelControlText = new LabelControl();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // pictureEditIcon
            // 
            pictureEditIcon.Location = new Point(12, 12);
            pictureEditIcon.Name = "pictureEditIcon";
            pictureEditIcon.Size = new Size(32, 32);
            // 
            // labelControlText
            // 
            labelControlText.Appearance.ForeColor = Color.White;
            labelControlText.Appearance.Options.UseForeColor = true;
            labelControlText.Location = new Point(56, 12);
            labelControlText.Name = "labelControlText";
            labelControlText.Size = new Size(352, 64);
            // 
            // flowLayoutPanelButtons
            // 
            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            flowLayoutPanelButtons.Padding = new Padding(8);
            flowLayoutPanelButtons.Size = new Size(420, 44);
            // 
            // MessageDialog
            // 
            ClientSize = new Size(420, 128);
            Controls.Add(pictureEditIcon);
            Controls.Add(labelControlText);
            Controls.Add(flowLayoutPanelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessageDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
        #endregion
    }
}
