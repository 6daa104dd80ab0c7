using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// A tab control that does not have a sunken border and is below the tabs.
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public sealed class RoundedTabControl : TabControl
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public RoundedTabControl()
        {
            // UserPaint hands all drawing to OnPaint; double buffering with AllPaintingInWmPaint
            // avoids flicker while repainting.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            // Get the default value from the system.
            showUnderLine = SystemInformation.MenuAccessKeysUnderlined;
            // Keeps the underline setting in step with later keyboard-cue changes.
            ChangeUICues += new UICuesEventHandler(OnChangeUICues);
        }

        #endregion

        #region Event Processing

        /// <summary>
        /// Process changes to the keyboard (menu) cues.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="uiCuesEventArgs"></param>
        private void OnChangeUICues(object sender, UICuesEventArgs uiCuesEventArgs)
        {
            // The app has requested that the display of menu shortcuts be changed.
            if (uiCuesEventArgs.ChangeKeyboard)
            {
                // Only keyboard cue changes are handled; focus cue changes are ignored.
                showUnderLine = uiCuesEventArgs.ShowKeyboard;
            }
        }

        /// <summary>
        /// Handle the control for the first time.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Runs after the base handle creation so the designer value is not replaced by the
            // system default.
            if (DesignMode)
            {
                // Ensure the visual designer always shows shortcut underlines.
                showUnderLine = true;
            }
        }

        #endregion

        #region Highlighting

        /// <summary>
        /// <para>
        /// The color for the tab highlights.
        /// </para>
        /// <value>
        /// <para>
        /// A value of type <see cref="System.Drawing.Color"/>.
        /// </para>
        /// </value>
        /// </summary>
        [
        DefaultValue(typeof(Color), "GradientActiveCaption"),
        Category("Highlight"),
        Description("The color to use for the highlight.")
        ]
        public Color HighlightColor
        {
            get { return highlightColor; }
            set
            {
                // Repaints only on an actual change, which avoids needless redraws when designer
                // code sets the same value again.
                if (highlightColor != value)
                {
                    highlightColor = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the width of the tab border highlight.
        /// </para>
        /// <value>
        /// <para>
        /// A value of type <see cref="System.Int32"/>.
        /// </para>
        /// </value>
        /// </summary>
        [
        Category("Highlight"),
        Description("The width of the border line.")
        ]
        public int HighlightWidth
        {
            get { return highlightWidth; }
            set
            {
                // Values below 1 are raised to 1 so the pen and inflate arithmetic stay positive.
                if (value < 1)
                {
                    value = 1;
                }
                if (highlightWidth != value)
                {
                    highlightWidth = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Controls how round the corners of the highlight are.
        /// </summary>
        [
        Category("Highlight"),
        Description("Controls how round the corners of the highlight are.")
        ]
        public int Rounding
        {
            get { return rounding; }
            set
            {
                // Clamped to at least 1; the border path uses twice this as the arc diameter, so
                // 17 gives arcs of 34 pixels.
                if (value < 1)
                {
                    value = 1;
                }
                if (rounding != value)
                {
                    rounding = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Specifies whether to blend the highlight into the interior of the control.
        /// </summary>
        [
        DefaultValue(true),
        Category("Highlight"),
        Description("When true the interior background of the control will be blended with the highlight color.")
        ]
        public bool UseHighlighFill
        {
            get { return useHighlighFill; }
            set
            {
                if (useHighlighFill != value)
                {
                    useHighlighFill = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the transparency level of the normal tab interiors.
        /// </para>
        /// <value>
        /// <para>
        /// A zero (0) value results in transparent interiors. A value of 255 results in
        /// the normal interior color of the <see cref="Color.FromKnownColor(KnownColor)"/>
        /// <see cref="KnownColor.Window"/> color.
        /// </para>
        /// </value>
        /// </summary>
        [
        DefaultValue(50),
        Description("Sets the maximum alpha value to use for the graduated normal fill."),
        Category("Highlight")
        ]
        public byte HighlightFillAlphaNormal
        {
            get { return highlightFillAlphaNormal; }
            set
            {
                if (highlightFillAlphaNormal != value)
                {
                    highlightFillAlphaNormal = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the transparency level of the highlight tab interiors.
        /// </para>
        /// <value>
        /// <para>
        /// A zero (0) value results in the normal interior color of the
        /// <see cref="Color.FromKnownColor(KnownColor)"/>
        /// <see cref="KnownColor.Window"/> color. A value of 255 results in
        /// highlight interiors based on the <see cref="HighlightColor"/> except for the
        /// tab of the selected page.
        /// </para>
        /// </value>
        /// </summary>
        [
        Category("Highlight"),
        DefaultValue(200),
        Description("Sets the maximum alpha value to use for the graduated highlight fill.")
        ]
        public byte HighlightFillAlpha
        {
            get { return highlightFillAlpha; }
            set
            {
                if (highlightFillAlpha != value)
                {
                    highlightFillAlpha = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Specifies the transparency level of the tab interior when the mouse is hovering
        /// over that tab.
        /// </para>
        /// <value>
        /// <para>
        /// A zero (0) value results in the normal interior color of the
        /// <see cref="Color.FromKnownColor(KnownColor)"/>
        /// <see cref="KnownColor.Window"/> color. A value of 255 results in
        /// highlight interiors based on the <see cref="HighlightColor"/> except for the
        /// tab of the selected page.
        /// </para>
        /// </value>
        /// </summary>
        [
        Description("Sets the maximum alpha value to use for the graduated highlight fill when the the mouse is over the control."),
        Category("Highlight"),
        DefaultValue(100)
        ]
        public byte HighlightFillAlphaMouse
        {
            get { return highlightFillAlphaMouse; }
            set
            {
                if (highlightFillAlphaMouse != value)
                {
                    highlightFillAlphaMouse = value;
                    Refresh();
                }
            }
        }


        #endregion

        #region Overrides

        /// <summary>
        /// Process mouse movement.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // If a hot track is in effect trigger a repaint
            // if the mouse is no longer over a tab.
            if (HotTrack)
            {
                // Repaints only when the tab under the cursor changes, not on every move.
                int tabUnderMouse = MouseOverTabIndex;

                if (lastMouseOver != tabUnderMouse)
                {
                    lastMouseOver = tabUnderMouse;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Process the mouse leaving this control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // If a hot track is in effect trigger a repaint.
            if (HotTrack)
            {
                // -1 means no tab is hot, so no tab matches it when the fill is picked.
                lastMouseOver = -1;
                Invalidate();
            }
        }

        /// <summary>
        /// Process the background of this control and its tab pages.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // If a valid clipping rectangle process the entire control otherwise
            // just block a repaint operation.
            if (e.ClipRectangle.Equals(ClientRectangle))
            {
                // draw all the tabs
                for (int index = 0; index < TabPages.Count; index++)
                {
                    // Don't draw the selected tab yet so it will be
                    // on top of the others.
                    if (index != SelectedIndex)
                        DrawTabContents(index, e.Graphics);
                }

                // draw the selected tab
                if (SelectedIndex > -1)
                {
                    // Drawn last so its thicker border lies on top of the neighbouring tabs.
                    DrawTabContents(SelectedIndex, e.Graphics);
                }

                // draw the panel border
                if (TabPages.Count > 0)
                {
                    // The page border uses the selected tab's highlight, drawn after every tab so
                    // it overlaps them.
                    DrawTabPageBorder(FindHighlightColor(Enabled, SelectedIndex, KnownColor.ActiveBorder),
                                        e.Graphics);
                }
            }
            else
            {
                // trigger a repaint
                Invalidate();
            }
        }


        #endregion

        #region Drawing


        /// <summary>
        /// Renders the border around the tab pages.
        /// </summary>
        /// <param name="fill">the color of the border to paint</param>
        /// <param name="graphics">the graphics context to use</param>
        private void DrawTabPageBorder(Color fill, Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Get the first pane rectangle
            Rectangle tabBounds = TabPages[0].Bounds;
            // With the default width of 2 the rectangle grows by 1 on each side.
            if (highlightWidth > 1)
            {
                // Make the border larger so the thick line
                // will be within the control's interior
                tabBounds.Inflate(highlightWidth - 1, highlightWidth - 1);
            }

            // Draw the border around the panel.
            using (var border = new Pen(fill, highlightWidth))
            {
                graphics.DrawRectangle(border, tabBounds);
            }
        }

        /// <summary>
        /// Renders all the page tabs and their page interior background.
        /// </summary>
        /// <param name="index">the tab index to render</param>
        /// <param name="graphics">the graphics context to use</param>
        private void DrawTabContents(int index, Graphics graphics)
        {
            // get this tab's borders;
            Rectangle tabBounds = GetTabRect(index);

            // paint the tab rectangle **before** recalculating its borders
            // (this allows tabs sections to not have the background painted
            // when we paint the borders for the tabs).
            using (var tabBrush = new SolidBrush(TabPages[index].BackColor))
            {
                // The tab's background is filled first and the rounded path is painted over it, so
                // the corners outside the path keep the page color.
                graphics.FillRectangle(tabBrush, tabBounds);
            }

            // set up some objects we need to calculate the tab border
            bool enabled = TabPages[index].Enabled;

            using (GraphicsPath path = GetTabBorderPath(tabBounds))
            {
                // paint the tab interior - the color fill indicates which tab has the focus;
                // the selected tab page is put to the front of the z-order last.

                PaintTab(path,
                         tabBounds,
                         FindHighlightColor(enabled, index, KnownColor.ActiveCaptionText),
                         index == SelectedIndex,
                         graphics);
                
                // Paint the tab border
                using (var tabBorder = new Pen(
                    FindHighlightColor(true, SelectedIndex, KnownColor.ActiveBorder),
                    SelectedIndex == index ? highlightWidth : (enabled ? 1 : .1f)))
                {
                    // render the border around the tab button
                    graphics.DrawPath(tabBorder, path);
                }
            }

            // Text is drawn last so the fill and border do not cover it.
            DrawTabText(tabBounds, enabled, index, graphics);
        }

        /// <summary>
        /// Picks a tab color: disabled tabs get half-transparent GrayText, highlighted tabs take an
        /// alpha from hover and selection state, and otherwise the given system color is used.
        /// </summary>
        private Color FindHighlightColor(bool enabled, int index, KnownColor defaultColor)
        {
            Color fill;

            if (!enabled)
            {
                // The control is disabled.
                fill = Color.FromArgb(128, Color.FromKnownColor(KnownColor.GrayText));
            }
            else if (useHighlighFill)
            {
                // A hovered selected tab is fully opaque; otherwise hover uses the mouse alpha,
                // selection 200 and the rest 50 by default.
                var alpha = index == lastMouseOver
                   ? index == SelectedIndex ? byte.MaxValue : highlightFillAlphaMouse
                   : index == SelectedIndex ? highlightFillAlpha : highlightFillAlphaNormal;

                fill = Color.FromArgb(alpha, highlightColor);
            }
            else
            {
                fill = Color.FromKnownColor(defaultColor);
            }
            return fill;
        }

        private void DrawTabText(Rectangle tabBounds, bool enabled, int index, Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            var textFormat = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis;

            // The flag is added when showUnderLine is not set.
            if (!showUnderLine)
            {
                textFormat |= TextFormatFlags.HidePrefix;
            }

            Color fillBrush = enabled ? TabPages[index].ForeColor : Color.FromKnownColor(KnownColor.GrayText);

            TextRenderer.DrawText(graphics, TabPages[index].Text, Font, tabBounds, fillBrush, Color.Transparent, textFormat);
        }

        /// <summary>
        /// Wraps the base method to protect against invalid indexes.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private new Rectangle GetTabRect(int index)
        {
            // SelectedIndex can be -1 with no pages, so a negative index gives an empty rectangle
            // instead of reaching the base call.
            if (index >= 0)
                return base.GetTabRect(index);
            else
                return new Rectangle();
        }

        /// <summary>
        /// Determine the path for the tab group.
        /// </summary>
        /// <param name="tabBounds"></param>
        /// <returns></returns>
        private GraphicsPath GetTabBorderPath(Rectangle tabBounds)
        {
            // With the default rounding of 17 the corner arcs are 34 by 34 pixels.
            int diameter = rounding*2;

            var path = new GraphicsPath();
            // Only the two top corners are rounded; the bottom is square so the tab meets the page
            // border.
            path.AddArc(tabBounds.X,
                        tabBounds.Y,
                        diameter,
                        diameter,
                        180,
                        90);
            path.AddLine(tabBounds.X + rounding,
                        tabBounds.Y,
                        tabBounds.X + tabBounds.Width - rounding,
                        tabBounds.Y);
            path.AddArc(tabBounds.X + tabBounds.Width - diameter,
                        tabBounds.Y,
                        diameter,
                        diameter,
                        270,
                        90);
            path.AddLine(tabBounds.X + tabBounds.Width,
                        tabBounds.Y + rounding,
                        tabBounds.X + tabBounds.Width,
                        tabBounds.Y + tabBounds.Height);
            path.AddLine(tabBounds.X + tabBounds.Width,
                        tabBounds.Y + tabBounds.Height,
                        tabBounds.X,
                        tabBounds.Y + tabBounds.Height);
            path.AddLine(tabBounds.X,
                        tabBounds.Y + tabBounds.Height,
                        tabBounds.X,
                        tabBounds.Y + rounding);
            path.CloseFigure();
            return path;
        }


        /// <summary>
        /// Paint a single tab.
        /// </summary>
        /// <param name="tabpath"></param>
        /// <param name="activeTab"></param>
        private void PaintTab(GraphicsPath tabpath, Rectangle tabBounds, Color fill, bool activeTab, Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // The selected tab's fill rectangle is shrunk by highlightWidth - 1 so the thick
            // border is not painted over; with a width of 2 that is 1 pixel on each side.
            if (activeTab && highlightWidth > 1)
            {
                tabBounds.Inflate(1 - highlightWidth, 1 - highlightWidth);
            }

            // Now paint the tab.
            using (Brush backBrush = new LinearGradientBrush(tabBounds, BackColor, fill,
                                                             activeTab ? 90.0F : 270.0F))
            {
                graphics.FillPath(backBrush, tabpath);
            }
        }

        #endregion

        #region Highlight Variables

        private Color highlightColor =
            Color.FromKnownColor(KnownColor.Highlight);

        private int highlightWidth = 2;
        private int rounding = 17;
        private bool useHighlighFill = true;

        private byte highlightFillAlphaNormal = 50;
        private byte highlightFillAlpha = 200;
        private byte highlightFillAlphaMouse = 100;

        #endregion

        private bool showUnderLine;
        private int lastMouseOver = -1;

        #region Mouse over handling

        /// <summary>
        /// The tab page index at the current cursor position
        /// or -1 if the current position is not over a tab.
        /// </summary>
        [Browsable(false)]
        private int MouseOverTabIndex
        {
            get
            {
                // Get the client relative position of the cursor.
                var cursor = PointToClient(Cursor.Position);

                // Test each tab rectangle.
                int index = -1;
                for (int i = 0; i < TabPages.Count; i++)
                {
                    // The first tab whose rectangle holds the cursor wins.
                    if (GetTabRect(i).Contains(cursor))
                    {
                        index = i;
                        break;
                    }
                }

                // Is it over a disabled tab?
                if (index != -1 && !TabPages[index].Enabled)
                {
                    index = -1;
                }

                return index;
            }
        }

        #endregion
    }
}
