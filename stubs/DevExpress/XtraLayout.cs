// Stand-in for DevExpress (not served here): DevExpress.XtraLayout on top of System.Windows.Forms, with only
// the members that the library calls.
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int aLeft, int aRight, int aTop, int aBottom)
        {
            Left = aLeft;
            Right = aRight;
            Top = aTop;
            Bottom = aBottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    /// <summary>A cell of the layout: its place and size within its group.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } }
        public int Height { get { return Size.Height; } }
        public LayoutVisibility Visibility { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public Utils.Padding Padding { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>Set where the group is a page of a tabbed group.</summary>
        public bool IsInTabbedGroup { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image CaptionImage { get; set; }
    }

    public class LayoutCustomizationFormOptions
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// Places the controls of its items inside the root's padding, each 2 pixels within its cell; the controls of
    /// items that are never visible, or sit in such a group, are hidden, and those of a disabled group disabled.
    /// Its preferred size is that of the visible items plus the root's padding.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        public LayoutControl() { AutoSize = true; }

        public LayoutControlGroup Root { get; set; }
        public LayoutCustomizationFormOptions OptionsCustomizationForm { get; } = new LayoutCustomizationFormOptions();

        public void BeginInit() { }
        public void EndInit() { }

        public override Size GetPreferredSize(Size aProposedSize)
        {
            Size vSize = Size.Empty;
            foreach (BaseLayoutItem vItem in Root.Items)
            {
                if (vItem.Visibility != LayoutVisibility.Never)
                {
                    vSize = new Size(System.Math.Max(vSize.Width, vItem.Location.X + vItem.Width), System.Math.Max(vSize.Height, vItem.Location.Y + vItem.Height));
                }
            }
            return new Size(vSize.Width + Root.Padding.Left + Root.Padding.Right, vSize.Height + Root.Padding.Top + Root.Padding.Bottom);
        }

        protected override void OnLayout(LayoutEventArgs aLayoutEventArgs)
        {
            base.OnLayout(aLayoutEventArgs);
            if (Root != null)
            {
                Arrange(Root, new Point(Root.Padding.Left, Root.Padding.Top), true, true);
            }
        }

        private static void Arrange(BaseLayoutItem aItem, Point aOrigin, bool aVisible, bool aEnabled)
        {
            aVisible &= aItem.Visibility != LayoutVisibility.Never;
            aOrigin.Offset(aItem.Location);
            if (aItem is LayoutControlGroup vGroup)
            {
                foreach (BaseLayoutItem vChild in vGroup.Items)
                {
                    Arrange(vChild, aOrigin, aVisible, aEnabled && vGroup.Enabled);
                }
            }
            else if (aItem is LayoutControlItem vLayoutItem && vLayoutItem.Control != null)
            {
                vLayoutItem.Control.Bounds = new Rectangle(aOrigin.X + 2, aOrigin.Y + 2, aItem.Width - 4, aItem.Height - 4);
                vLayoutItem.Control.Visible = aVisible;
                vLayoutItem.Control.Enabled = aEnabled;
            }
        }
    }
}
