using Gartetix.DradaVo.Localization;
using Gartetix.DradaVo.Message;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Gartetix.DradaVo.LicenceUi.Tests
{
    /// <summary>
    /// What the tests share: a shown host form, raising a control's events, and closing the modal dialogs.
    /// </summary>
    internal static class TestUi
    {
        private static Form _hostForm;

        /// <summary>
        /// The premium message dialog as Describe tells it.
        /// </summary>
        internal static readonly String PremiumDialog = String.Join("|", ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureTitle"), "modal", "BusinessProcessLocked", ProLocalization.resMan.GetString("PremiumFeature_PremiumFeatureMessage"), "OK");

        /// <summary>
        /// Puts aControl on the one host form that stays shown; the shared notice is owned by it.
        /// </summary>
        internal static T OnHostForm<T>(T aControl) where T : Control
        {
            if (_hostForm == null)
            {
                _hostForm = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 200, 400, 300) };
                _hostForm.Show();
            }
            _hostForm.Controls.Add(aControl);
            return aControl;
        }

        /// <summary>
        /// Raises an event of aControl as WinForms would, through its protected On… method.
        /// </summary>
        internal static void Raise(Control aControl, String aEvent, EventArgs aEventArgs)
        {
            typeof(Control).GetMethod("On" + aEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { aEventArgs.GetType() }, null).Invoke(aControl, new object[] { aEventArgs });
        }

        /// <summary>
        /// Runs aAction; each MessageDialog that it opens is described and closed with the button aPress.
        /// </summary>
        internal static List<String> CloseDialogs(Action aAction, DialogResult aPress = DialogResult.OK)
        {
            List<String> vDialogs = new List<String>();
            using (Timer vTimer = new Timer { Interval = 50 })
            {
                vTimer.Tick += (aSender, aArgs) =>
                {
                    foreach (MessageDialog vDialog in Application.OpenForms.OfType<MessageDialog>().Where(aDialog => aDialog.Visible).ToList())
                    {
                        vDialogs.Add(Describe(vDialog));
                        AllControls(vDialog).OfType<Button>().Single(aButton => aButton.DialogResult == aPress).PerformClick();
                    }
                };
                vTimer.Start();
                aAction();
            }
            return vDialogs;
        }

        private static String Describe(MessageDialog aDialog)
        {
            IEnumerable<String> vParts = AllControls(aDialog).Select(aControl => aControl is PictureBox ? aControl.AccessibleName : aControl.Text);
            return String.Join("|", new[] { aDialog.Text, aDialog.Modal ? "modal" : "modeless" }.Concat(vParts.Where(aPart => aPart != "")));
        }

        private static IEnumerable<Control> AllControls(Control aParent)
        {
            return aParent.Controls.Cast<Control>().SelectMany(aControl => new[] { aControl }.Concat(AllControls(aControl)));
        }
    }
}
