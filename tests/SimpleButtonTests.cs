/*
 * Checks how PrepareSimpleButton rewires a button for each FunctionMode. Forbidden enables the
 * button and routes clicks to the premium dialog instead of the button's own handlers. It also
 * shows the notice on hover or focus, sizes the glyph by button height, and strips drag-drop
 * handlers only from the Outlook drop buttons. Available only enables the button, and leaving the
 * mode out defers to LicenceRightManager. Each button starts disabled on the shared host form and
 * increments _clicks, so a suppressed handler shows as an unchanged count.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Gartetix.DradaVo.Data;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.DradaVo.LicenceUi.Tests
{
    public class SimpleButtonTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the count starts at zero every time.
        /// </summary>
        private int _clicks;

        private SimpleButton NewButton(String aName, int aHeight)
        {
            // Starting disabled lets each test see that preparing the button enables it.
            SimpleButton vButton = TestUi.OnHostForm(new SimpleButton { Name = aName, Bounds = new Rectangle(20, 100, 120, aHeight), Enabled = false });
            vButton.Click += (aSender, aArgs) => _clicks++;
            return vButton;
        }

        [Fact]
        public void ForbiddenButtonShowsTheDialogInsteadOfItsHandlers()
        {
            SimpleButton vButton = NewButton("simpleButtonExport", 30);
            // Heights 30 and 31 sit on either side of the glyph switch: the 30-high button gets a
            // 16×16 image and the 31-high one gets 32×32.
            SimpleButton vTallButton = NewButton("simpleButtonImport", 31);

            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);
            PremiumLiteUi.Instance.PrepareSimpleButton(vTallButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);

            Assert.Equal(new[] { TestUi.PremiumDialog }, TestUi.CloseDialogs(vButton.PerformClick));
            Assert.Equal(0, _clicks);
            Assert.True(vButton.Enabled);
            Assert.Equal(DefaultBoolean.False, vButton.AllowGlyphSkinning);
            Assert.Equal(new Size(16, 16), vButton.Image.Size);
            Assert.Equal(new Size(32, 32), vTallButton.Image.Size);
        }

        [Fact]
        public void OnlyTheOutlookDropButtonsLoseTheirDragDropHandlers()
        {
            // The first two names carry DropOutlookFile and lose their DragDrop handlers. The
            // plain drop button keeps its handler, so only its counter reaches 1.
            String[] vNames = { "simpleButtonDropOutlookFileCompany", "simpleButtonDropOutlookFileEmployee", "simpleButtonDropFile" };
            int[] vDrops = new int[vNames.Length];
            for (int vIndex = 0; vIndex < vNames.Length; vIndex++)
            {
                // Copying the index gives each lambda its own value, because the for loop variable
                // is shared across iterations.
                int vButtonIndex = vIndex;
                SimpleButton vButton = NewButton(vNames[vIndex], 23);
                vButton.DragDrop += (aSender, aArgs) => vDrops[vButtonIndex]++;
                PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);
                TestUi.Raise(vButton, "DragDrop", new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }

            Assert.Equal(new[] { 0, 0, 1 }, vDrops);
        }

        [Fact]
        public void HoverAndFocusShowTheNoticeAboveTheButtonAndLeavingHidesIt()
        {
            SimpleButton vButton = NewButton("simpleButtonExport", 23);
            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);
            // With a button top at (120, 330) and a notice 30 high, the notice must sit at (120,
            // 300), its bottom edge touching the button.
            Point vButtonTop = vButton.PointToScreen(Point.Empty);

            foreach (String[] vShowAndHide in new[] { new[] { "MouseHover", "MouseLeave" }, new[] { "Enter", "Leave" } })
            {
                TestUi.Raise(vButton, vShowAndHide[0], EventArgs.Empty);
                PremiumFeatureForm vNotice = Application.OpenForms.OfType<PremiumFeatureForm>().Single();
                Assert.True(vNotice.Visible);
                Assert.Same(vButton.FindForm(), vNotice.Owner);
                // The notice is shown without taking activation, so the host form keeps focus.
                Assert.NotSame(vNotice, Form.ActiveForm);
                Assert.Equal(new Point(vButtonTop.X, vButtonTop.Y - vNotice.Height), vNotice.Location);

                TestUi.Raise(vButton, vShowAndHide[1], EventArgs.Empty);
                Assert.False(vNotice.Visible);
            }
        }

        [Fact]
        public void AvailableOnlyEnablesTheButton()
        {
            SimpleButton vButton = NewButton("simpleButtonDropOutlookFileCompany", 23);
            // Setting an image first shows that Available leaves the glyph as it was.
            Image vImage = vButton.Image = new Bitmap(8, 8);

            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile, FunctionMode.Available);

            Assert.True(vButton.Enabled);
            Assert.Same(vImage, vButton.Image);
            Assert.Empty(TestUi.CloseDialogs(vButton.PerformClick));
            Assert.Equal(1, _clicks);
        }

        [Fact]
        public void DefaultAsksTheLicenceWhichForbidsWithoutALicence()
        {
            SimpleButton vButton = NewButton("simpleButtonExport", 23);

            PremiumLiteUi.Instance.PrepareSimpleButton(vButton, LicenceRights.DropOutlookFile);

            // In the test environment there is no licence, so the default path resolves to
            // Forbidden and no lite demo period applies.
            Assert.Equal(FunctionMode.Forbidden, LicenceRightManager.Instance.GetFunctionMode(LicenceRights.DropOutlookFile));
            Assert.False(LicenceRightManager.Instance.IsLiteDemoPeriod);
            Assert.Equal(new[] { TestUi.PremiumDialog }, TestUi.CloseDialogs(vButton.PerformClick));
            Assert.Equal(0, _clicks);
        }
    }
}
