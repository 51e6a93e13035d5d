/*
 * Builds the borderless, topmost indicator windows: ColorFormCreateSettings fixes at construction
 * which kind of window a ColorForm becomes and which extended window styles it gets. Callers set a
 * layout's colors, text, flag and size through Update or update. OnPaint then draws according to
 * the create flags: a label form draws screenLabelText, mouse and caret forms draw a flag or
 * centered text with lock-key marks, and other forms show only their back color. setLabelMode and
 * setPictureMode choose between flag and text for the next Update.
 */
using System;

namespace LayoutIndicator.App_Code.Forms
{
    public class ColorFormCreateSettings
    {
        /// <summary>
        ///  Создаем форму для факового языкового индикатора (скрываемую фоном при аутлоке)
        /// </summary>
        public Boolean isShowAfterTaskbar { get; set; }
        
        /// <summary>
        /// Делаем надпись цветом с определенным текстом
        /// </summary>
        public Boolean isLabelForm { get; set; }

        /// <summary>
        /// Устанавливаем событие на нажатие по надписи чтобы открыть панель языков
        /// </summary>
        public Boolean isOnLabelClickEvent { get; set; }

        /// <summary>
        /// Делаем форму окном
        /// </summary>
        public Boolean isImageForm { get; set; }

        /// <summary>
        /// Делаем форму для каретки
        /// В нее добавляется еще кликабельность при нажатии + прозрачный фон
        /// </summary>
        public Boolean isCaretForm { get; set; }

        /// <summary>
        /// Делаем форму для мыши
        /// В нее добавляется еще кликабельность при нажатии + прозрачный фон
        /// </summary>
        public Boolean isMouseForm { get; set; }


        /// <summary>
        /// Сбрасывать ли установку активного окна в форму
        /// </summary>
        public Boolean isNoGetFocus { get; set; }

        /// <summary>
        /// Создаем внешнюю форму
        /// </summary>
        public IntPtr parent { get; set; } = IntPtr.Zero;

        /// <summary>
        /// Defaults to true, which gives the window the click-through styles in CreateParams.
        /// </summary>
        public Boolean isTransparencyForClick { get; set; } = true;

        /// <summary>
        /// Defaults to true, which adds the tool-window style so the window stays out of Alt+Tab.
        /// </summary>
        public Boolean isHideForAltTab { get; set; } = true;

        public Boolean isEnable { get; set; }
    }
}

namespace LayoutIndicator.App_Code.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using LayoutIndicator.App_Code.Helpers;
    using LayoutIndicator.Properties;

    /// <summary>
    /// Цветная форма индикатора: прямоугольник, надпись на экране, флай у курсора или каретки, полоса на таскбаре
    /// </summary>
    public class ColorForm : Form
    {
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x20;
        private const int WS_EX_TOOLWINDOW = 0x80;
        private const int WS_EX_NOACTIVATE = 0x8000000;

        private readonly ColorFormCreateSettings createSettings;
        /// <summary>
        /// Starts from the isShowFlags setting; Update reads it to choose between a flag bitmap and
        /// text.
        /// </summary>
        private bool isPictureMode = Settings.Default.isShowFlags;
        private Image flagImage;
        private string flyText = "";
        private string _screenLabelText = "";

        public Color labelColor { get; set; } = Color.White;

        public string screenLabelText
        {
            get => _screenLabelText;
            // Setting the text invalidates the form so OnPaint redraws it.
            set { _screenLabelText = value; Invalidate(); }
        }

        public ColorForm(ColorFormCreateSettings settings)
        {
            createSettings = settings;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            DoubleBuffered = true;
            Size = new Size(1, 1);

            if (settings.isLabelForm)
            {
                // Pixels of this color become transparent, and the same color fills the
                // background, so only the text drawn in OnPaint stays visible.
                BackColor = TransparencyKey = Color.FromArgb(1, 2, 3);
            }
            if (settings.isOnLabelClickEvent)
            {
                // нажатие по надписи переключает на следующую раскладку
                Click += MainForm.setNextLayout;
            }
            if (settings.isCaretForm)
            {
                // Right click passes -2, any other button -1 and the wheel -3 to
                // MainForm.runCommandIfActive.
                MouseClick += (sender, e) => MainForm.runCommandIfActive(e.Button == MouseButtons.Right ? -2 : -1);
                MouseWheel += (sender, e) => MainForm.runCommandIfActive(-3);
            }
        }

        /// <summary>
        /// Falls back to true while createSettings is null, so the form is shown without taking
        /// focus unless isNoGetFocus is false.
        /// </summary>
        protected override bool ShowWithoutActivation => createSettings?.isNoGetFocus ?? true;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Layered plus transparent lets mouse input pass through to the windows below,
                // tool window keeps it out of Alt+Tab, and no-activate keeps it from taking focus.
                // If createSettings is null, all three are added.
                if (createSettings?.isTransparencyForClick ?? true) cp.ExStyle |= WS_EX_LAYERED | WS_EX_TRANSPARENT;
                if (createSettings?.isHideForAltTab ?? true) cp.ExStyle |= WS_EX_TOOLWINDOW;
                if (createSettings?.isNoGetFocus ?? true) cp.ExStyle |= WS_EX_NOACTIVATE;
                return cp;
            }
        }

        public void setLabelMode()
        {
            isPictureMode = false;
            Invalidate();
        }

        public void setPictureMode()
        {
            isPictureMode = true;
            Invalidate();
        }

        /// <summary>
        /// Uses the layout currently selected in MainForm.
        /// </summary>
        public void update(IndicatorFormUpdateSettings settings)
        {
            Update((uint)MainForm.currentIndex, settings);
        }

        // цвета, текст, флаг, размер и прозрачность флая для раскладки; без settings - как у мышиного флая
        public void Update(uint layoutIndex, IndicatorFormUpdateSettings settings)
        {
            // Null settings fall back to the mouse fly's transparency and size.
            settings = settings ?? new IndicatorFormUpdateSettings
            {
                transparency = Settings.Default.MPFlyTransparency,
                size = Settings.Default.MPFlySize,
            };
            var index = (int)layoutIndex;
            var storage = MainForm.layoutSettingsStorage;
            var isDifferentValues = Settings.Default.isMPDifferentValues;

            // With separate fly values the fly background color is used; otherwise the layout's
            // primary color is used.
            BackColor = isDifferentValues ? storage.flyBackgroundColorByIndex(index) : storage.primaryColorByIndex(index);
            labelColor = storage.flyLabelColorByIndex(index);
            flyText = isDifferentValues || storage.getByIndex(layoutIndex).isUseAlternativeText
                ? storage.flyTextByIndex(index)
                : MainForm.GetLayoutNameByIndex(index);
            // Transparency is a percent: 30 gives Opacity 0.7 and 0 gives a fully opaque window.
            Opacity = 1 - (double)settings.transparency / 100;

            var flag = isPictureMode ? FlagUnion.GetFlagByLangIndex(layoutIndex) : new FlagUnion();
            flagImage = flag.bitmap;

            var size = new Size((int)settings.size, (int)settings.size);
            if (flagImage != null)
            {
                // A flag overrides the configured size and is scaled by the FlagsZoom percent with
                // integer division: a 32x24 bitmap at 150 becomes 48x36.
                size = new Size(flagImage.Width * Settings.Default.FlagsZoom / 100, flagImage.Height * Settings.Default.FlagsZoom / 100);
            }
            else if (Settings.Default.isShowMPLabel && flyText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                using (var font = flyFont())
                {
                    var textSize = g.MeasureString(flyText, font);
                    // The text can only enlarge the square: with size 20 and text measuring 31.4
                    // by 17.2, the window becomes 33 by 20 (truncated width plus 2).
                    size = new Size(System.Math.Max(size.Width, (int)textSize.Width + 2), System.Math.Max(size.Height, (int)textSize.Height));
                }
            }
            Size = size;
            Invalidate();
        }

        /// <summary>
        /// Returns a new Font on each call, so every caller disposes it. Mouse forms use
        /// MPLabelSize with the configured family and style, and other forms get a clone of
        /// cursorLabelFont.
        /// </summary>
        private Font flyFont()
        {
            var font = Settings.Default.cursorLabelFont;
            return createSettings.isMouseForm ? new Font(font.FontFamily, Settings.Default.MPLabelSize, font.Style) : (Font)font.Clone();
        }

        // отметки включенных Caps, Num и Scroll
        private string keyboardStateMarks()
        {
            if (!Settings.Default.isShowMPKeyboardState)
            {
                return "";
            }
            // With Caps Lock and Num Lock on and all three options enabled this returns "A1". An
            // option that is off drops its letter even when the key is locked.
            return (Settings.Default.isShowMPCaps && IsKeyLocked(Keys.CapsLock) ? "A" : "")
                + (Settings.Default.isShowMPNum && IsKeyLocked(Keys.NumLock) ? "1" : "")
                + (Settings.Default.isShowMPScroll && IsKeyLocked(Keys.Scroll) ? "S" : "");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Label forms draw only their text at the top-left corner and skip the fly drawing
            // below.
            if (createSettings.isLabelForm)
            {
                using (var brush = new SolidBrush(labelColor))
                {
                    e.Graphics.DrawString(screenLabelText, Settings.Default.screenLabelFont, brush, 0, 0);
                }
                return;
            }
            // Forms that are neither mouse nor caret forms show only their back color.
            if (!(createSettings.isMouseForm || createSettings.isCaretForm))
            {
                return;
            }
            if (flagImage != null)
            {
                // The flag is stretched over the whole client area, and no text or lock marks are
                // drawn.
                e.Graphics.DrawImage(flagImage, ClientRectangle);
                return;
            }
            using (var brush = new SolidBrush(labelColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var font = flyFont())
            {
                if (Settings.Default.isShowMPLabel)
                {
                    e.Graphics.DrawString(flyText, font, brush, ClientRectangle, format);
                }
                // Lock marks are drawn at the top-left in a small font whether or not the label
                // text is shown.
                using (var marksFont = new Font(FontFamily.GenericSansSerif, 6))
                {
                    e.Graphics.DrawString(keyboardStateMarks(), marksFont, brush, 0, 0);
                }
            }
        }
    }
}
