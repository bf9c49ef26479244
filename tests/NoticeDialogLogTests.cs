/*
 * Checks three things about the premium notice. A forbidden button on the host form shows a small
 * borderless title-only notice while hovered. MessageDialog blocks as a modal dialog until a
 * button is pressed and returns that button's result. Hovering a button that has no form writes
 * the failure to the error log beside the test binaries instead of throwing out of the hover.
 */
using DevExpress.XtraEditors;
using Gartetix.DradaVo.Data;
using Gartetix.DradaVo.Localization;
using Gartetix.DradaVo.Message;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.DradaVo.LicenceUi.Tests
{
    public class NoticeDialogLogTests
    {
        [Fact]
        public void NoticeShowsOnlyItsLocalizedTitleRow()
        {
            SimpleButton vButton = TestUi.OnHostForm(new SimpleButton { Bounds = new Rectangle(200, 100, 100, 23) });
            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);
            // Raising MouseHover through the protected OnMouseHover opens the notice, and Single
            // fails if none or more than one PremiumFeatureForm is open.
            TestUi.Raise(vButton, "MouseHover", EventArgs.Empty);
            PremiumFeatureForm vNotice = Application.OpenForms.OfType<PremiumFeatureForm>().Single();
            Func<String, Control> vFind = aName => vNotice.Controls.Find(aName, true).Single();

            Assert.Equal(FormBorderStyle.None, vNotice.FormBorderStyle);
            Assert.False(vNotice.ShowInTaskbar);
            // A 175×30 size leaves room for the title row alone, which matches the info text and
            // checkbox being hidden below.
            Assert.Equal(new Size(175, 30), vNotice.Size);
            Assert.Equal(GartetixColors.MessageDialogBackground, vNotice.BackColor);
            Control vTitle = vFind("labelControlTitle");
            Assert.Equal(ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureTitle"), vTitle.Text);
            Assert.Equal(Color.White, vTitle.ForeColor);
            Assert.True(vTitle.Font.Bold);
            Assert.True(vTitle.Visible && vFind("pictureEditInfo").Visible);
            Assert.False(vFind("labelControlInfoText").Visible || vFind("checkEditNeverShowAgain").Visible);
            // Leaving hides the notice again so it does not stay visible over the shared host
            // form.
            TestUi.Raise(vButton, "MouseLeave", EventArgs.Empty);
        }

        [Fact]
        public void MessageDialogIsModalAndReturnsThePressedButton()
        {
            Assert.Equal(new[] { TestUi.PremiumDialog }, TestUi.CloseDialogs(PremiumLiteUi.Instance.ShowPremiumMessageDialog));

            DialogResult vResult = DialogResult.None;
            // Show blocks until the timer presses No, which is why the result is captured inside
            // the lambda and checked afterwards.
            Assert.Equal(new[] { "Caption|modal|BusinessProcessLocked|Text|Yes|No|Cancel" }, TestUi.CloseDialogs(() => vResult = MessageDialog.Show("Text", "Caption", MessageBoxButtons.YesNoCancel, MessageDialogIcon.BusinessProcessLocked), DialogResult.No));
            Assert.Equal(DialogResult.No, vResult);
        }

        [Fact]
        public void FailureToPlaceTheNoticeIsLogged()
        {
            String vLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // Deleting the log first means the read below sees only what this hover wrote.
            File.Delete(vLogPath);
            // This button is never added to a form, so placing the notice above it fails with a
            // NullReferenceException. The test passes only if that exception is caught and logged,
            // because otherwise it would escape Raise.
            SimpleButton vButton = new SimpleButton();
            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);

            TestUi.Raise(vButton, "MouseHover", EventArgs.Empty);

            String vLog = File.ReadAllText(vLogPath);
            Assert.Contains("Error Error ShowPremiumFeatureForm(object aSender)", vLog);
            Assert.Contains(typeof(NullReferenceException).FullName, vLog);
        }
    }
}
