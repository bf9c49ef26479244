// Stand-in for DevExpress (not served here): DevExpress.XtraBars with only the members that the library calls.
// No bar draws the items: PerformClick raises ItemClick as a user's click on the item would.
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Image Image { get; set; }
    }

    public abstract class BarItem : Component
    {
        public event ItemClickEventHandler ItemClick;

        public bool Enabled { get; set; } = true;
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }

        /// <summary>
        /// A click on an enabled item raises ItemClick, unless the item is a button that acts as a drop-down.
        /// </summary>
        public void PerformClick()
        {
            if (Enabled && !(this is BarButtonItem vButton && vButton.ActAsDropDown))
            {
                ItemClick?.Invoke(this, new ItemClickEventArgs());
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
    }

    public class BarCheckItem : BarItem
    {
    }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
    }
}
