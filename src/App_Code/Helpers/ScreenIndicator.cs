/*
 * Draws the on-screen layout indicator on each monitor, either as a text label or as a centred
 * coloured rectangle. It uses the form lists kept by MainForm, where the form at list position N
 * belongs to Screen.AllScreens[N]. showLabelOrRectangleFormList is the entry point: it checks the
 * settings and picks one kind, and each show method hides the other kind so that only one is
 * visible. The label path keeps the last caps lock state and label font in static fields, so later
 * calls can leave them out and text is reformatted only when something changed. Exceptions from
 * either path are logged rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;

namespace LayoutIndicator.App_Code.Helpers
{
    public class ScreenIndicator
    {
        /// <summary>
        /// Win32 ShowWindow command that restores a minimised window.
        /// </summary>
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Font the label text was last formatted with; when it differs from the current setting,
        /// the text is reapplied to the forms.
        /// </summary>
        public static Font currentLabelFont;

        public static void hideAllRectangleColorForm()
        {
            foreach (var item in MainForm.screenRectangleColorFormList)
            {
                if (item.Visible)
                {
                    item.Hide();
                }
            }
            log("Скрыли формы квадрата индикатора с экрана");
        }

        public static void closeAllLabelColorForm()
        {
            foreach (var item in MainForm.screenLableColorFormList)
            {
                item.Close();
            }
        }

        public static void closeAllRectangleColorForm()
        {
            foreach (var item in MainForm.screenRectangleColorFormList)
            {
                item.Close();
            }
        }

        public static void hideAllLabelColorForm()
        {
            foreach (var item in MainForm.screenLableColorFormList)
            {
                if (item.Visible)
                {
                    item.Hide();
                }
            }
            log("Скрыли формы надписей языка с экрана");
        }

        /// <summary>
        /// Caps lock state from the last call that supplied one; it is used when a later call
        /// passes null.
        /// </summary>
        public static bool capsLockStateCache = false;

        public static void hideAll()
        {
            hideAllLabelColorForm();
            hideAllRectangleColorForm();
        }

        public static void showLabelFormList(bool isLangChange, bool? _isCapsStateChange = null, bool? _capsLockState = null)
        {
            log($"Показываем надписи [начало]. Количество форм: {MainForm.screenLableColorFormList.Count()}");
            var isCapsStateChange = _isCapsStateChange ?? false;
            var capsLockState = _capsLockState ?? capsLockStateCache;
            capsLockStateCache = capsLockState;
            var text = MainForm.GetLayoutNameByIndex(MainForm.currentIndex);


            if (currentLabelFont == null)
            {
                currentLabelFont = Settings.Default.screenLabelFont;
            }

            foreach (var item in MainForm.screenLableColorFormList.Select((value, index) => new { value, index }))
            {
                ColorForm form = item.value;
                if (isLangChange)
                {
                    form.Hide();
                }
                form.labelColor = MainForm.currentColor();

                // When the layout uses alternative text, that text replaces the layout name for
                // this form and the later ones.
                if (MainForm.layoutSettingsStorage.getByIndex((uint)MainForm.currentIndex).isUseAlternativeText)
                {
                    text = MainForm.layoutSettingsStorage.flyTextByIndex(MainForm.currentIndex);
                }

                // An empty result hides this form and skips sizing and showing for it.
                if (string.IsNullOrEmpty(text))
                {
                    form.Hide();
                    log("Надпись пуста, скрываем форму");
                    continue;
                }


                // Text and its case are pushed to the form only on a language, font or caps
                // change. Otherwise the form keeps its previous text, while text here still drives
                // the sizing below.
                if ((isLangChange || currentLabelFont != Settings.Default.screenLabelFont) || isCapsStateChange)
                {
                    if (Settings.Default.isChangeLabelOnCaps)
                    {
                        text = capsLockState ? text.ToUpper() : text.ToLower();
                    }
                    form.screenLabelText = text;
                    currentLabelFont = Settings.Default.screenLabelFont;
                }

                log("Строка для формы: '" + text + "'"); ;


                // Subtracted from both coordinates, this moves the label 100 pixels further in
                // from the bottom right corner before the user offsets apply.
                var size = 100;

                Int32 lableWidth;
                Int32 lableHeight;
                SizeF lableSize;
                using (Graphics g = form.CreateGraphics())
                {
                    // The text is measured in upper case, so the form size does not depend on the
                    // caps state.
                    lableSize = g.MeasureString(text.ToUpper(), Settings.Default.screenLabelFont);
                    lableWidth = (int)lableSize.Width;
                    lableHeight = (int)lableSize.Height;
                    g.Dispose();
                }
                log($"Размеры формы: {lableWidth}x{lableHeight}; Размеры надписи: {lableSize.Width}x{lableSize.Height}");



                // Form N sits on screen N; more forms than screens throws here, and the caller's
                // catch logs it.
                var screen = Screen.AllScreens[item.index];


                log($"Разрешение экрана #{item.index}: {screen.Bounds.Width}x{screen.Bounds.Height}");
                // Example on a 1920x1080 screen at 0,0 with a 160x40 label and zero offsets: x =
                // 1920 - 160/1.6 - 100 = 1720 and y = 1080 - 20 - 100 = 960.
                var x = (int)(screen.Bounds.Left + screen.Bounds.Width - lableWidth / 1.6 - size + Settings.Default.screenLabelXOffset);
                var y = (screen.Bounds.Top + screen.Bounds.Height - lableHeight / 2 - size + Settings.Default.screenLabelYOffset);
                log($"Координаты формы: {x}; {y}");

                // Geometry is assigned only when it differs from the computed one.
                if (!(form.Left == x && form.Top == y && form.Width == lableWidth && form.Height == lableHeight))
                {
                    form.Left = x;
                    form.Top = y;
                    form.Width = lableWidth;
                    form.Height = lableHeight;
                }

                NativeMethods.ShowWindow(form.Handle, SW_RESTORE);

                // flyTrancparency is a percentage, so a value of 30 gives an opacity of 0.7.
                var newOpacity = (1 - (double)Settings.Default.flyTrancparency / 100);
                // The form is re-shown only if it is hidden, on a language or caps change, or when
                // its opacity changed. Otherwise the visible form is left alone after the restore
                // above.
                if (!form.Visible | isLangChange | isCapsStateChange | form.Opacity != newOpacity)
                {
                    log("Показываем экранный индикатор");
                    if (form.Opacity != newOpacity)
                    {
                        form.Opacity = newOpacity;
                    }

                    form.Refresh();

                    NativeMethods.ShowWindow(form.Handle, SW_RESTORE);
                    form.Show();
                    form.BringToFront();
                }

            }

            // Labels and rectangles are exclusive, so the rectangle forms are hidden after the
            // labels are shown.
            hideAllRectangleColorForm();
            log("Показываем надписи [конец]");
        }

        public static void showRectangleFormList()
        {
            log("Показываем прямоугольник [начало]");
            Color color = MainForm.currentColor();
            // Pure black means no rectangle, and all rectangle forms are hidden instead.
            var isBlack = color.R == 0 && color.G == 0 && color.B == 0;
            if (!isBlack)
                foreach (var item in MainForm.screenRectangleColorFormList.Select((value, index) => new { value, index }))
                {
                    ColorForm form = item.value;
                    form.BackColor = color;
                    var transparency = (double)Settings.Default.flyTrancparency / 100;
                    form.Opacity = 1 - transparency;
                    var screen = Screen.AllScreens[item.index];
                    // flySize is a percentage of the screen: 50 on a 1920x1080 screen gives
                    // 960x540, placed at Left+480, Top+270 so it is centred.
                    var s = (double)Settings.Default.flySize / 100;
                    var width = (int)(screen.Bounds.Width * s);
                    var height = (int)(screen.Bounds.Height * s);
                    var y = screen.Bounds.Top + (screen.Bounds.Height - height) / 2;
                    var x = screen.Bounds.Left + (screen.Bounds.Width - width) / 2;
                    // When its geometry changes or it is not visible, the form is hidden before it
                    // is moved and then shown again below.
                    if (!(form.Left == x && form.Top == y && form.Width == width && form.Height == height) || !form.Visible)
                    {
                        form.Hide();
                    }

                    MainForm.setPosition(form, x, y, width, height, true);
                    NativeMethods.ShowWindow(form.Handle, SW_RESTORE);

                    form.Refresh();
                    form.Show();
                    form.BringToFront();
                }
            else hideAllRectangleColorForm();
            // Rectangle mode hides all label forms, whichever branch ran above.
            hideAllLabelColorForm();
            log("Показываем прямоугольник [конец]");
        }

        public static void showLabelOrRectangleFormList(bool isLangChange, bool? isCapsStateChange = null, bool? capsLockState = null)
        {
            if (!Settings.Default.isShowFly)
            {
                return;
            }
            try
            {
                // isScreenLabel picks label over rectangle, and only one of the two show methods
                // runs per call.
                if (Settings.Default.isScreenLabel)
                {
                    showLabelFormList(isLangChange, isCapsStateChange, capsLockState);
                    return;
                }
                ScreenIndicator.showRectangleFormList();
            }
            catch (Exception e)
            {
                log("Ошибка при показе экранных индикаторов: " + e.Message + "; stackTrace: " + e.StackTrace);
            }
        }

        internal static void closeAll()
        {
            closeAllLabelColorForm();
            closeAllRectangleColorForm();
        }

        static public Action<string> log = (string text) => MainForm.writeLog(text, "ScreenIndicator");
    }
}
