/*
 * Tests what PremiumLiteUi does to bar items and layout groups in the Forbidden and Available
 * modes. Each bar item starts disabled, with an 8 by 8 glyph, an SVG image and two counting click
 * handlers, so _clicks shows whether handlers survive preparation. A forbidden item must instead
 * answer a click with exactly one premium dialog and show a 16 by 16 glyph. Groups are tested on
 * their enabled state, expand button and caption image, and through their Disposed handlers.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Gartetix.DradaVo.Data;
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.DradaVo.LicenceUi.Tests
{
    public class BarAndLayoutTests
    {
        /// <summary>
        /// Counts the calls of the handlers of one test; xUnit makes a new instance for each test,
        /// so it starts at 0.
        /// </summary>
        private int _clicks;

        private T NewItem<T>() where T : BarItem, new()
        {
            T vItem = new T { Enabled = false, Glyph = new Bitmap(8, 8) };
            vItem.ImageOptions.SvgImage = new SvgImage();
            vItem.ItemClick += (aSender, aArgs) => _clicks++;
            vItem.ItemClick += (aSender, aArgs) => _clicks++;
            return vItem;
        }

        /// <summary>
        /// A forbidden bar item: its own handlers are gone, a click shows the dialog once, and it wears the premium icon.
        /// </summary>
        private void AssertForbidden(BarItem aItem)
        {
            Assert.Equal(new[] { TestUi.PremiumDialog }, TestUi.CloseDialogs(aItem.PerformClick));
            // The two handlers added by NewItem would have raised this to 2, so 0 shows that both
            // were removed.
            Assert.Equal(0, _clicks);
            // NewItem made the item disabled, and the bar stub ignores PerformClick on a disabled
            // item, so preparation has to enable it for the dialog to appear.
            Assert.True(aItem.Enabled);
            Assert.Equal(DefaultBoolean.False, aItem.AllowGlyphSkinning);
            Assert.Equal(new Size(16, 16), aItem.Glyph.Size);
            Assert.Equal(new Size(16, 16), aItem.ImageOptions.Image.Size);
            Assert.Null(aItem.ImageOptions.SvgImage);
        }

        [Fact]
        public void ForbiddenBarButtonShowsTheDialog()
        {
            BarButtonItem vBarButton = NewItem<BarButtonItem>();
            // The bar stub ignores PerformClick on a drop-down button, so the dialog in
            // AssertForbidden appears only if preparation clears this flag.
            vBarButton.ActAsDropDown = true;

            PremiumLiteUi.Instance.PrepareBarButton(vBarButton, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);

            Assert.False(vBarButton.ActAsDropDown);
            AssertForbidden(vBarButton);
        }

        [Fact]
        public void ForbiddenBarCheckItemShowsTheDialog()
        {
            BarCheckItem vBarCheckItem = NewItem<BarCheckItem>();

            PremiumLiteUi.Instance.PrepareBarCheckItem(vBarCheckItem, LicenceRights.DropOutlookFile, FunctionMode.Forbidden);

            AssertForbidden(vBarCheckItem);
        }

        [Fact]
        public void ForbiddenPopupBarEditItemLosesItsPopupAndShowsTheDialog()
        {
            BarEditItem vBarEditItem = NewItem<BarEditItem>();
            RepositoryItemPopupContainerEdit vEdit = new RepositoryItemPopupContainerEdit { PopupControl = new Panel() };
            vBarEditItem.Edit = vEdit;

            PremiumLiteUi.Instance.PrepareBarEditItem(vBarEditItem, LicenceRights.DropOutlookFile, true, FunctionMode.Forbidden);

            Assert.Null(vEdit.PopupControl);
            // The repository item's own click must also bring up the premium dialog, once.
            Assert.Equal(new[] { TestUi.PremiumDialog }, TestUi.CloseDialogs(vEdit.PerformClick));
            AssertForbidden(vBarEditItem);
        }

        [Fact]
        public void ForbiddenLayoutGroupIsDisabledOnlyInATabbedGroup()
        {
            LayoutControlGroup vTabPage = new LayoutControlGroup { IsInTabbedGroup = true, ExpandButtonVisible = true };
            LayoutControlGroup vGroup = new LayoutControlGroup { Enabled = false, ExpandButtonVisible = true };
            vTabPage.Disposed += (aSender, aArgs) => _clicks++;
            vGroup.Disposed += (aSender, aArgs) => _clicks++;

            PremiumLiteUi.Instance.PrepareLayoutControlGroup(vTabPage, LicenceRights.DropOutlookFile, false, FunctionMode.Forbidden);
            PremiumLiteUi.Instance.PrepareLayoutControlGroup(vGroup, LicenceRights.DropOutlookFile, true, FunctionMode.Forbidden);
            vTabPage.Dispose();
            vGroup.Dispose();

            // Dispose raises Disposed through the Events list, so 0 means the handlers on both
            // groups were dropped.
            Assert.Equal(0, _clicks);
            // The group prepared with false and marked as a tab page ends disabled and keeps its
            // expand button.
            Assert.False(vTabPage.Enabled);
            Assert.True(vTabPage.ExpandButtonVisible);
            // The group prepared with true is enabled although it started disabled, and it loses
            // its expand button.
            Assert.True(vGroup.Enabled);
            Assert.False(vGroup.ExpandButtonVisible);
            Assert.Equal(DefaultBoolean.False, vGroup.AllowGlyphSkinning);
            Assert.Equal(new Size(16, 16), vGroup.CaptionImage.Size);
        }

        [Fact]
        public void AvailableOnlyEnablesBarItemsAndLayoutGroups()
        {
            BarButtonItem vBarButton = NewItem<BarButtonItem>();
            BarCheckItem vBarCheckItem = NewItem<BarCheckItem>();
            BarEditItem vBarEditItem = NewItem<BarEditItem>();
            LayoutControlGroup vGroup = new LayoutControlGroup { Enabled = false, IsInTabbedGroup = true };

            PremiumLiteUi.Instance.PrepareBarButton(vBarButton, LicenceRights.DropOutlookFile, FunctionMode.Available);
            PremiumLiteUi.Instance.PrepareBarCheckItem(vBarCheckItem, LicenceRights.DropOutlookFile, FunctionMode.Available);
            PremiumLiteUi.Instance.PrepareBarEditItem(vBarEditItem, LicenceRights.DropOutlookFile, true, FunctionMode.Available);
            PremiumLiteUi.Instance.PrepareLayoutControlGroup(vGroup, LicenceRights.DropOutlookFile, true, FunctionMode.Available);

            Assert.Empty(TestUi.CloseDialogs(() => { vBarButton.PerformClick(); vBarCheckItem.PerformClick(); vBarEditItem.PerformClick(); }));
            // Three items with two handlers each give 3 × 2 = 6 clicks, and no premium dialog
            // appears.
            Assert.Equal(6, _clicks);
            Assert.True(vGroup.Enabled);
            // The 8 by 8 glyph from NewItem is kept, so Available leaves the item's picture alone.
            Assert.Equal(new Size(8, 8), vBarButton.Glyph.Size);
        }
    }
}
