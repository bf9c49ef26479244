/*
 * Marks licence-restricted controls in a DevExpress WinForms UI and shows a premium notice when
 * they are used. Each Prepare method follows the same path: an explicit mode is used as given,
 * while Default is resolved through LicenceRightManager. Available only enables the control.
 * Forbidden adds a premium badge image and, outside the lite demo period, replaces the control's
 * click behaviour with a notice dialog. A single shared PremiumFeatureForm is moved next to
 * whichever restricted SimpleButton gains focus or hover, and hidden again when focus or the
 * pointer leaves.
 */
using DevExpress.XtraEditors;
using Gartetix.DradaVo.Data;
using Gartetix.DradaVo.Localization;
using Gartetix.DradaVo.Log;
using Gartetix.DradaVo.Message;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Gartetix.DradaVo.LicenceUi
{
    /// <summary>
    /// A singleton, so every caller's handlers point at the same instance and the same shared
    /// notice form.
    /// </summary>
    public sealed class PremiumLiteUi
    {
        #region Attributes

        /// <summary>
        /// Volatile, so a thread reading it outside the lock sees a fully built instance.
        /// </summary>
        private static volatile PremiumLiteUi _instance;
        private static object _syncRoot = new Object();
        /// <summary>
        /// Static and created once by the constructor. All restricted buttons reuse this one form,
        /// so only one notice can be visible at a time.
        /// </summary>
        private static PremiumFeatureForm _premiumFeatureForm;
        #endregion Attributes

        #region Properties
        public static PremiumLiteUi Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both passed the outer check from each
                // building one.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new PremiumLiteUi();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion Properties

        #region Constructor

        private PremiumLiteUi()
        {
            _premiumFeatureForm = new PremiumFeatureForm();
        }
        #endregion  Constructor

        #region Methods

        public void PrepareSimpleButton(SimpleButton aButton, LicenceRights aLicenceRight, FunctionMode aFunctionMode = FunctionMode.Default)
        {
            // Default means the caller left the decision to the licence manager. Any other mode
            // passed in is trusted as given. This same resolution step opens every Prepare method
            // below.
            if (aFunctionMode == FunctionMode.Default)
            {
                aFunctionMode = LicenceRightManager.Instance.GetFunctionMode(aLicenceRight);
            }

            // Modes other than Available and Forbidden match no case, so the button is left
            // exactly as it was.
            switch (aFunctionMode)
            {
                case FunctionMode.Available:
                    aButton.Enabled = true;
                    break;

                case FunctionMode.Forbidden:
                    // During the lite demo period the original handlers stay active and only the
                    // badge and hover notice are applied, so the feature still works.
                    if (!LicenceRightManager.Instance.IsLiteDemoPeriod)
                    {
                        // The old handlers are removed before aButton_Click is added, so after
                        // this call the notice is the only Click handler.
                        RemoveClickEvent(aButton);
                        RemoveDropEvent(aButton);
                        aButton.Click += aButton_Click;
                    }
                    Bitmap vImage;
                    // A height of 31 or more picks the 32x32 badge. Exactly 30 still gets the
                    // 16x16 one.
                    if (aButton.Height > 30)
                    {
                        vImage = Resource.premium_32x32;
                    }
                    else
                    {
                        vImage = Resource.premium_16x16;
                    }
                    // Glyph skinning is turned off so the skin does not recolour the badge.
                    aButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                    aButton.Image = vImage;
                    // Kept enabled even when forbidden, because a disabled button would not fire
                    // the Click, Enter and hover events that show the notice.
                    aButton.Enabled = true;
                    // Each call adds these four handlers again. The Visible check in
                    // ShowPremiumFeatureForm keeps a repeated Enter or hover from showing the form
                    // twice.
                    aButton.Enter += aButton_Enter_PremiumFeature;
                    aButton.Leave += aButton_Leave_PremiumFeature;
                    aButton.MouseHover += aButton_MouseHover_PremiumFeature;
                    aButton.MouseLeave += aButton_MouseLeave_PremiumFeature;
                    break;
            }
        }

        public void PrepareBarButton(DevExpress.XtraBars.BarButtonItem aBarButton, LicenceRights aLicenceRight, FunctionMode aFunctionMode = FunctionMode.Default)
        {
            if (aFunctionMode == FunctionMode.Default)
            {
                aFunctionMode = LicenceRightManager.Instance.GetFunctionMode(aLicenceRight);
            }

            switch (aFunctionMode)
            {
                case FunctionMode.Available:
                    aBarButton.Enabled = true;
                    break;

                case FunctionMode.Forbidden:
                    if (!LicenceRightManager.Instance.IsLiteDemoPeriod)
                    {
                        // Existing item handlers are cleared through cEventHelper before the
                        // notice handler is added, so a click shows the dialog.
                        cEventHelper.RemoveAllEventHandlers(aBarButton);
                        aBarButton.ItemClick += aBarButton_ItemClick;
                    }
                    Bitmap vImage = Resource.premium_16x16;
                    aBarButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                    aBarButton.Glyph = vImage;
                    // The SVG image is cleared because it would otherwise be drawn instead of the
                    // bitmap badge.
                    aBarButton.ImageOptions.SvgImage = null;
                    aBarButton.ImageOptions.Image = vImage;
                    // Stops the item opening as a drop-down, so the click reaches the notice
                    // handler.
                    aBarButton.ActAsDropDown = false;
                    aBarButton.Enabled = true;
                    break;
            }
        }

        public void PrepareBarCheckItem(DevExpress.XtraBars.BarCheckItem aBarCheckItem, LicenceRights aLicenceRight, FunctionMode aFunctionMode = FunctionMode.Default)
        {
            if (aFunctionMode == FunctionMode.Default)
            {
                aFunctionMode = LicenceRightManager.Instance.GetFunctionMode(aLicenceRight);
            }

            switch (aFunctionMode)
            {
                case FunctionMode.Available:
                    aBarCheckItem.Enabled = true;
                    break;

                case FunctionMode.Forbidden:
                    if (!LicenceRightManager.Instance.IsLiteDemoPeriod)
                    {
                        cEventHelper.RemoveAllEventHandlers(aBarCheckItem);
                        // Check items reuse the bar button notice handler, since both raise
                        // ItemClick with the same arguments.
                        aBarCheckItem.ItemClick += aBarButton_ItemClick;
                    }
                    Bitmap vImage = Resource.premium_16x16;
                    aBarCheckItem.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                    aBarCheckItem.Glyph = vImage;
                    aBarCheckItem.ImageOptions.SvgImage = null;
                    aBarCheckItem.ImageOptions.Image = vImage;
                    aBarCheckItem.Enabled = true;
                    break;
            }
        }

        public void PrepareBarEditItem(DevExpress.XtraBars.BarEditItem aBarEditItem, LicenceRights aLicenceRight, Boolean aIsPopupContainerEdit, FunctionMode aFunctionMode = FunctionMode.Default)
        {
            if (aFunctionMode == FunctionMode.Default)
            {
                aFunctionMode = LicenceRightManager.Instance.GetFunctionMode(aLicenceRight);
            }

            switch (aFunctionMode)
            {
                case FunctionMode.Available:
                    aBarEditItem.Enabled = true;
                    break;

                case FunctionMode.Forbidden:
                    if (!LicenceRightManager.Instance.IsLiteDemoPeriod)
                    {
                        cEventHelper.RemoveAllEventHandlers(aBarEditItem);
                        aBarEditItem.ItemClick += aBarButton_ItemClick;
                        // aIsPopupContainerEdit must be true only when Edit is a
                        // RepositoryItemPopupContainerEdit, because the as-cast result is
                        // dereferenced directly. Clearing PopupControl means nothing drops down,
                        // and a click on the editor shows the notice instead.
                        if (aIsPopupContainerEdit)
                        {
                            (aBarEditItem.Edit as DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit).PopupControl = null;
                            (aBarEditItem.Edit as DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit).Click += barEditItemPopup_Click;
                        }
                    }
                    Bitmap vImage = Resource.premium_16x16;
                    aBarEditItem.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                    aBarEditItem.Glyph = vImage;
                    aBarEditItem.ImageOptions.SvgImage = null;
                    aBarEditItem.ImageOptions.Image = vImage;
                    aBarEditItem.Enabled = true;
                    break;
            }
        }

        public void PrepareLayoutControlGroup(DevExpress.XtraLayout.LayoutControlGroup aLayoutControlGroup, LicenceRights aLicenceRight, Boolean aRemoveCollapseButton = true, FunctionMode aFunctionMode = FunctionMode.Default)
        {
            if (aFunctionMode == FunctionMode.Default)
            {
                aFunctionMode = LicenceRightManager.Instance.GetFunctionMode(aLicenceRight);
            }

            switch (aFunctionMode)
            {
                case FunctionMode.Available:
                    aLayoutControlGroup.Enabled = true;
                    break;

                case FunctionMode.Forbidden:
                    // Enabled first so the caption and badge stay readable. Outside the demo
                    // period, a group inside a tabbed group is then disabled, which blocks its
                    // tab's contents. No click handler is attached to groups.
                    aLayoutControlGroup.Enabled = true;
                    if (!LicenceRightManager.Instance.IsLiteDemoPeriod)
                    {
                        cEventHelper.RemoveAllEventHandlers(aLayoutControlGroup);
                        if (aLayoutControlGroup.IsInTabbedGroup)
                        {
                            aLayoutControlGroup.Enabled = false;
                        }
                        if (aRemoveCollapseButton)
                        {
                            // Hiding the expand button keeps the user from collapsing or expanding
                            // the locked group.
                            aLayoutControlGroup.ExpandButtonVisible = false;
                        }
                    }
                    Bitmap vImage = Resource.premium_16x16;
                    aLayoutControlGroup.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                    aLayoutControlGroup.CaptionImage = vImage;
                    break;
            }
        }

        public void ShowPremiumMessageDialog()
        {
            // The message and title are looked up by resource key, so their text follows the
            // current localization. The dialog offers only OK.
            MessageDialog.Show(ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureMessage"), ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureTitle"), MessageBoxButtons.OK, MessageDialogIcon.BusinessProcessLocked);
        }

        /// <summary>
        /// Shared by bar buttons, bar check items and bar edit items, as all three are wired to
        /// ItemClick here.
        /// </summary>
        private void aBarButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowPremiumMessageDialog();
        }

        private void barEditItemPopup_Click(Object sender, EventArgs e)
        {
            ShowPremiumMessageDialog();
        }

        private void aButton_Click(object sender, EventArgs e)
        {
            ShowPremiumMessageDialog();
        }

        private void RemoveClickEvent(SimpleButton aSimpleButton)
        {
            // Reads the private static key under which Control stores Click handlers, then removes
            // the whole entry from the button's Events list, so every Click handler added before
            // this call is dropped. The notice handler is attached after this, so it is the one
            // left. The key is EventClick under .NET Framework and ClickEvent under Mono.
            object vEventClick = (typeof(Control).GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static) ?? typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static)).GetValue(aSimpleButton);
            // The protected Events list that Component keeps is reached by reflection on the
            // runtime type, because it cannot be accessed from outside.
            EventHandlerList vEventHandlerList = (EventHandlerList)aSimpleButton.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aSimpleButton, null);
            // The indexer returns the combined delegate for the key, so removing it removes every
            // handler at once.
            vEventHandlerList.RemoveHandler(vEventClick, vEventHandlerList[vEventClick]);
        }

        private void RemoveDropEvent(SimpleButton aSimpleButton)
        {
            // Only these two named buttons lose their drop handlers. On other restricted buttons,
            // DragDrop handlers stay attached.
            if (aSimpleButton.Name == "simpleButtonDropOutlookFileCompany" ||
                aSimpleButton.Name == "simpleButtonDropOutlookFileEmployee")
            {
                // The same reflection lookup as RemoveClickEvent, using the DragDrop key instead.
                // If neither field name exists, the null result throws here.
                object vEventDragDrop = (typeof(Control).GetField("EventDragDrop", BindingFlags.NonPublic | BindingFlags.Static) ?? typeof(Control).GetField("DragDropEvent", BindingFlags.NonPublic | BindingFlags.Static)).GetValue(aSimpleButton);
                EventHandlerList vEventHandlerList = (EventHandlerList)aSimpleButton.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aSimpleButton, null);
                vEventHandlerList.RemoveHandler(vEventDragDrop, vEventHandlerList[vEventDragDrop]);
            }
        }

        /// <summary>
        /// Enter and Leave cover keyboard focus, and MouseHover and MouseLeave cover the pointer.
        /// Both pairs drive the same form.
        /// </summary>
        private void aButton_Enter_PremiumFeature(Object sender, EventArgs e)
        {
            ShowPremiumFeatureForm(sender);
        }

        private void aButton_Leave_PremiumFeature(Object sender, EventArgs e)
        {
            HidePremiumFeatureForm();
        }

        private void aButton_MouseHover_PremiumFeature(Object sender, EventArgs e)
        {
            ShowPremiumFeatureForm(sender);
        }

        private void aButton_MouseLeave_PremiumFeature(Object sender, EventArgs e)
        {
            HidePremiumFeatureForm();
        }

        private static void ShowPremiumFeatureForm(Object aSender)
        {
            try
            {
                // This cast throws for anything but a SimpleButton. The catch below then logs the
                // error and no notice appears. Only PrepareSimpleButton wires these handlers.
                Control control = (DevExpress.XtraEditors.SimpleButton)aSender;
                Form vParentForm = control.FindForm();
                Point vLocation = control.Location;
                // Location is relative to the parent, so the parent converts it to screen
                // coordinates. The form is then lifted by its own height so its bottom edge meets
                // the button's top. For example, a button at (40,100) in a parent whose origin is
                // at screen (200,300) maps to (240,400). With a form 60 high, the form is placed
                // at (240,340).
                Point vPoint = control.Parent.PointToScreen(vLocation);
                vPoint.Offset(0, -_premiumFeatureForm.Height);
                _premiumFeatureForm.Location = vPoint;
                // When moving between restricted buttons the form is only repositioned. Showing it
                // is skipped if it is already visible.
                if (!_premiumFeatureForm.Visible)
                {
                    // Passing the parent form as owner keeps the notice above that window.
                    _premiumFeatureForm.Show(vParentForm);
                }
            }
            catch (Exception vException)
            {
                Gartetix.DradaVo.Log.ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, ErrorLogLevel.Error, "ShowPremiumFeatureForm(object aSender)", vException);
            }

        }

        private static void HidePremiumFeatureForm()
        {
            // Called on every Leave and MouseLeave, including when the form is already hidden.
            _premiumFeatureForm.Hide();
        }

        #endregion Methods
    }
}
