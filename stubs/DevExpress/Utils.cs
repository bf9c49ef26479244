// Stand-in for DevExpress (not served here), built on System.Windows.Forms: DevExpress.Utils with only
// the members that the library calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum VertAlignment { Default, Center }

    public enum WordWrap { Default, NoWrap }

    /// <summary>
    /// Colours, font and text options of a control: each value shows on the control once its Use… option is set.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control _control;
        private Color _backColor;
        private Color _foreColor;
        private Font _font;

        public AppearanceObject(Control aControl)
        {
            _control = aControl;
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get { return _backColor; } set { _backColor = value; Apply(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Apply(); } }
        public Font Font { get { return _font; } set { _font = value; Apply(); } }

        internal void Apply()
        {
            if (Options.UseBackColor) _control.BackColor = _backColor;
            if (Options.UseForeColor) _control.ForeColor = _foreColor;
            if (Options.UseFont && _font != null) _control.Font = _font;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _appearance;
        private bool _useBackColor;
        private bool _useForeColor;
        private bool _useFont;

        internal AppearanceOptions(AppearanceObject aAppearance) { _appearance = aAppearance; }

        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _appearance.Apply(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; _appearance.Apply(); } }
        public bool UseFont { get { return _useFont; } set { _useFont = value; _appearance.Apply(); } }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture; the stand-in draws none.</summary>
    public class SvgImage
    {
    }
}
