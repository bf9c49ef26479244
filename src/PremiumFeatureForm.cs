/*
 * Shows a small borderless popup with an icon and a localized title row. The designer also builds
 * a details group holding an info label and a "do not show again" check box, but the constructor
 * hides that group. The form is then sized to the header row alone, opens without taking focus and
 * stays out of the taskbar.
 */
using DevExpress.XtraEditors;

using Gartetix.DradaVo.Message;
using Gartetix.DradaVo.Localization;

namespace Gartetix.DradaVo.LicenceUi
{
    public class PremiumFeatureForm : XtraForm
    {
        #region Variables

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private LabelControl labelControlInfoText;
        private LabelControl labelControlTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private CheckEdit checkEditNeverShowAgain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDetails;
        private PictureEdit pictureEditInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #endregion

        #region Constructor

        public PremiumFeatureForm()
        {
            // InitializeComponent must run first, because InitializeLanguage writes to
            // labelControlTitle, which is null until the designer code creates it.
            InitializeComponent();
            InitializeLanguage();

            BackColor = GartetixColors.MessageDialogBackground;

            HorizontalScroll.Visible = false;
            VerticalScroll.Visible = false;

            // Hiding the details group and the bottom spacer leaves only the icon-and-title row,
            // so the size computed below fits that row.
            layoutControlGroupDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItemBottom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // The header group's size plus the root padding on both sides plus 2. With the
            // designer values (padding 2, header 169 by 24), that gives 2+2+24+2 = 30 high and
            // 2+2+169+2 = 175 wide.
            int height = layoutControlGroupMain.Padding.Top +
                     layoutControlGroupMain.Padding.Bottom +
                     layoutControlGroupInfo.Height + 2;

            int width = layoutControlGroupMain.Padding.Left +
                     layoutControlGroupMain.Padding.Right +
                     layoutControlGroupInfo.Width + 2;

            // The form auto-sizes with GrowAndShrink, so this floor keeps it from shrinking below
            // the header row.
            MinimumSize = new System.Drawing.Size(width, height);

            Height = height;
        }
        #endregion    

        private void InitializeLanguage()
        {
            // Replaces the designer caption with the localized title.
            labelControlTitle.Text = ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureTitle");
        }
        #region override Functions

        protected override bool ShowWithoutActivation
        {
            // True lets the popup appear without taking focus from the active window.
            get { return true; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PremiumFeatureForm));
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            checkEditNeverShowAgain = new DevExpress.XtraEditors.CheckEdit();
            labelControlInfoText = new DevExpress.XtraEditors.LabelControl();
            labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEditInfo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNeverShowAgain.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(pictureEditInfo);
            layoutControlMain.Controls.Add(checkEditNeverShowAgain);
            layoutControlMain.Controls.Add(labelControlInfoText);
            layoutControlMain.Controls.Add(labelControlTitle);
            layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMain.Location = new System.Drawing.Point(0, 0);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1251, 173, 539, 350);
            layoutControlMain.Root = layoutControlGroupMain;
            layoutControlMain.Size = new System.Drawing.Size(173, 128);
            layoutControlMain.TabIndex = 0;
            layoutControlMain.Text = "layoutControl1";
            // 
            // pictureEditInfo
            // 
            pictureEditInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pictureEditInfo.Cursor = System.Windows.Forms.Cursors.Default;
            pictureEditInfo.EditValue = resources.GetObject("pictureEditInfo.EditValue");
            pictureEditInfo.Location = new System.Drawing.Point(4, 4);
            pictureEditInfo.Name = "pictureEditInfo";
            pictureEditInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEditInfo.Properties.Appearance.Options.UseBackColor = true;
            pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEditInfo.Properties.ZoomAccelerationFactor = 1D;
            pictureEditInfo.Size = new System.Drawing.Size(20, 20);
            pictureEditInfo.StyleController = layoutControlMain;
            pictureEditInfo.TabIndex = 7;
            // 
            // checkEditNeverShowAgain
            // 
            checkEditNeverShowAgain.Location = new System.Drawing.Point(4, 105);
            checkEditNeverShowAgain.Name = "checkEditNeverShowAgain";
            checkEditNeverShowAgain.Properties.Caption = "Do not show message again";
            checkEditNeverShowAgain.Size = new System.Drawing.Size(165, 19);
            checkEditNeverShowAgain.StyleController = layoutControlMain;
            checkEditNeverShowAgain.TabIndex = 6;
            // 
            // labelControlInfoText
            // 
            labelControlInfoText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlInfoText.Location = new System.Drawing.Point(4, 42);
            labelControlInfoText.Name = "labelControlInfoText";
            labelControlInfoText.Size = new System.Drawing.Size(165, 39);
            labelControlInfoText.StyleController = layoutControlMain;
            labelControlInfoText.TabIndex = 5;
            labelControlInfoText.Text = "This feature is only available in the Premium Version. Visit us on www.vendor.example";
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            labelControlTitle.Appearance.ForeColor = System.Drawing.Color.White;
            labelControlTitle.Appearance.Options.UseFont = true;
            labelControlTitle.Appearance.Options.UseForeColor = true;
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControlTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControlTitle.Location = new System.Drawing.Point(38, 4);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            labelControlTitle.Size = new System.Drawing.Size(118, 18);
            labelControlTitle.StyleController = layoutControlMain;
            labelControlTitle.TabIndex = 4;
            labelControlTitle.Text = "Premium Funktion!";
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMain.GroupBordersVisible = false;
            layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupDetails, layoutControlGroupInfo });
            layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMain.Name = "Root";
            layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroupMain.Size = new System.Drawing.Size(173, 128);
            layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroupDetails
            // 
            layoutControlGroupDetails.GroupBordersVisible = false;
            layoutControlGroupDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, emptySpaceItem1, layoutControlItem2, emptySpaceItem3 });
            layoutControlGroupDetails.Location = new System.Drawing.Point(0, 24);
            layoutControlGroupDetails.Name = "layoutControlGroupDetails";
            layoutControlGroupDetails.Size = new System.Drawing.Size(169, 100);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEditNeverShowAgain;
            layoutControlItem3.Location = new System.Drawing.Point(0, 77);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(169, 23);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(169, 14);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = labelControlInfoText;
            layoutControlItem2.Location = new System.Drawing.Point(0, 14);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(169, 43);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 57);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(169, 20);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupInfo
            // 
            layoutControlGroupInfo.GroupBordersVisible = false;
            layoutControlGroupInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem, emptySpaceItem2, emptySpaceItemBottom, layoutControlItem1 });
            layoutControlGroupInfo.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupInfo.Name = "layoutControlGroupInfo";
            layoutControlGroupInfo.Size = new System.Drawing.Size(169, 24);
            // 
            // layoutControlItem
            // 
            layoutControlItem.Control = labelControlTitle;
            layoutControlItem.Location = new System.Drawing.Point(34, 0);
            layoutControlItem.Name = "layoutControlItem";
            layoutControlItem.Size = new System.Drawing.Size(122, 24);
            layoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(156, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(13, 24);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemBottom
            // 
            emptySpaceItemBottom.AllowHotTrack = false;
            emptySpaceItemBottom.Location = new System.Drawing.Point(24, 0);
            emptySpaceItemBottom.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            emptySpaceItemBottom.Size = new System.Drawing.Size(10, 24);
            emptySpaceItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = pictureEditInfo;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(24, 24);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // PremiumFeatureForm
            // 
            Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(173, 128);
            Controls.Add(layoutControlMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "PremiumFeatureForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "PremiumFeatureForm";
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEditInfo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNeverShowAgain.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
