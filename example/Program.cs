/*
 * Builds a form whose three buttons and layout group, and two bar items and a bar edit item that
 * no bar shows, are each handed to PremiumLiteUi against the Outlook file drop right, and then
 * runs it. Only the open button is given a mode, Available; the other calls pass none.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Gartetix.DradaVo.Data;
using Gartetix.DradaVo.LicenceUi;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gartetix.DradaVo.LicenceUi.Example
{
    /// <summary>
    /// A host program's part: a form whose controls PremiumLiteUi prepares for the Outlook file drop right.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form vForm = new Form { Text = "PremiumLiteUi example", ClientSize = new Size(360, 260) };
            SimpleButton vForbiddenButton = AddButton(vForm, "simpleButtonDropOutlookFileCompany", "Drop Outlook file", 80);
            SimpleButton vTallButton = AddButton(vForm, "simpleButtonImport", "Import", 120);
            SimpleButton vAvailableButton = AddButton(vForm, "simpleButtonOpen", "Open", 160);
            // This is the only button that is not AddButton's 24 pixels high, and it is changed
            // before the button is prepared.
            vTallButton.Height = 36;
            // The handler is attached before preparation; the tests show that items prepared as
            // Available keep their handlers.
            vAvailableButton.Click += (aSender, aArgs) => MessageBox.Show("Opened.");

            LayoutControlItem vLayoutItem = new LayoutControlItem { Control = new TextBox(), Size = new Size(160, 28) };
            LayoutControlGroup vLayoutGroup = new LayoutControlGroup { Size = new Size(160, 28) };
            vLayoutGroup.Items.Add(vLayoutItem);
            LayoutControl vLayoutControl = new LayoutControl { Root = vLayoutGroup, Bounds = new Rectangle(180, 80, 160, 28) };
            // The layout item only names the text box, so the text box must also be a child of the
            // LayoutControl; the stub then places it 2 pixels inside its 160 by 28 cell, at 156 by
            // 24.
            vLayoutControl.Controls.Add(vLayoutItem.Control);
            vForm.Controls.Add(vLayoutControl);

            PremiumLiteUi vPremiumLiteUi = PremiumLiteUi.Instance;
            vPremiumLiteUi.PrepareSimpleButton(vForbiddenButton, LicenceRights.DropOutlookFile);
            vPremiumLiteUi.PrepareSimpleButton(vTallButton, LicenceRights.DropOutlookFile);
            vPremiumLiteUi.PrepareSimpleButton(vAvailableButton, LicenceRights.DropOutlookFile, FunctionMode.Available);
            vPremiumLiteUi.PrepareLayoutControlGroup(vLayoutGroup, LicenceRights.DropOutlookFile);
            // No bar draws these items here; a host program's bar would.
            vPremiumLiteUi.PrepareBarButton(new BarButtonItem(), LicenceRights.DropOutlookFile);
            vPremiumLiteUi.PrepareBarCheckItem(new BarCheckItem(), LicenceRights.DropOutlookFile);
            vPremiumLiteUi.PrepareBarEditItem(new BarEditItem { Edit = new RepositoryItemPopupContainerEdit() }, LicenceRights.DropOutlookFile, true);

            Application.Run(vForm);
        }

        /// <summary>
        /// Places a 140 by 24 button at x 20 and the given top, with any image before its text; the
        /// tops 80, 120 and 160 step down by 40 pixels.
        /// </summary>
        private static SimpleButton AddButton(Form aForm, String aName, String aText, int aTop)
        {
            SimpleButton vButton = new SimpleButton { Name = aName, Text = aText, Bounds = new Rectangle(20, aTop, 140, 24), TextImageRelation = TextImageRelation.ImageBeforeText };
            aForm.Controls.Add(vButton);
            return vButton;
        }
    }
}
