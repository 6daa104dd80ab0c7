// Stand-in for DevExpress.Utils (DevExpress WinForms, not available here): the appearance objects
// and DefaultBoolean that the Designer files set. Only the members the program uses.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>Which of an appearance's values are in use.</summary>
    public class AppearanceOptions
    {
        private readonly Action m_changed;
        private bool m_useBackColor;
        private bool m_useBorderColor;
        private bool m_useFont;

        public AppearanceOptions(Action changed)
        {
            m_changed = changed;
        }

        public bool UseBackColor
        {
            get { return m_useBackColor; }
            set { m_useBackColor = value; m_changed(); }
        }

        public bool UseBorderColor
        {
            get { return m_useBorderColor; }
            set { m_useBorderColor = value; m_changed(); }
        }

        public bool UseFont
        {
            get { return m_useFont; }
            set { m_useFont = value; m_changed(); }
        }
    }

    /// <summary>Colours and font of a part of a control; its owner applies them on each change.</summary>
    public class AppearanceObject
    {
        private readonly Action m_changed;
        private Color m_backColor = Color.Empty;
        private Color m_borderColor = Color.Empty;
        private Font m_font;
        private LinearGradientMode m_gradientMode = LinearGradientMode.Horizontal;

        public AppearanceObject() : this(delegate { })
        {
        }

        public AppearanceObject(Action changed)
        {
            m_changed = changed;
            Options = new AppearanceOptions(changed);
        }

        public AppearanceOptions Options { get; private set; }

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; m_changed(); }
        }

        public Color BorderColor
        {
            get { return m_borderColor; }
            set { m_borderColor = value; m_changed(); }
        }

        public Font Font
        {
            get { return m_font; }
            set { m_font = value; m_changed(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return m_gradientMode; }
            set { m_gradientMode = value; m_changed(); }
        }
    }
}
