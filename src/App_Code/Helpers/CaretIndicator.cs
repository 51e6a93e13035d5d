/*
 * Keeps one caret-following ColorForm and its shown state in static fields, and places it next to
 * the text caret of the foreground window. init stores the form and must come before the other
 * calls, which use caretForm directly. updateAndToggle runs calculateShowStatus, then update to
 * restyle the form, then toggle. toggle recomputes visibility, finds the caret through
 * calculateLocation, and then either positions and shows the form or hides it. calculateLocation
 * tries the accessibility interface first and falls back to the caret rectangle reported for the
 * owning process's GUI threads.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;
using LayoutIndicator.App_Code.Common;

using MainForm = LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.App_Code.Helpers
{
    public static class CaretIndicator
    {
        public static ColorForm caretForm = null;
        /// <summary>
        /// isShow is recomputed by calculateShowStatus. isHide records that hide already ran, so
        /// repeated hides skip the Win32 call and the log.
        /// </summary>
        public static bool isShow = Settings.Default.isShowCaretFly, isHide = false;

        // переменная для скрытия и мигания
        public static bool isHideUntilMainEvent = false;

        public static Action<string> log = (text) => {  MainForm.writeLog(text, "CaretIndicator"); };

        /// <summary>
        /// Shared buffer reused by getCaretLocationByThreadInfo; init sets its cbSize.
        /// </summary>
        private static NativeMethods.GUITHREADINFO guiInfo = new NativeMethods.GUITHREADINFO();
        /// <summary>
        /// Last computed caret position in screen coordinates, read by moveToPosition.
        /// </summary>
        public static int x, y;

        public static bool isNull()
        {
            return caretForm == null;
        }

        public static void init(ColorForm _caretForm)
        {
            guiInfo = new NativeMethods.GUITHREADINFO();
            guiInfo.cbSize = (UInt32)Marshal.SizeOf(guiInfo);

            caretForm = _caretForm;
        }

        // узнать видна ли каретка
        public static void calculateShowStatus()
        {
            var index = MainForm.currentIndex;

            var isEmptyText = (Settings.Default.isMPDifferentValues &&
                (MainForm.MPLabelTexts[index].Length == 0));

            isShow = true;
            // The form is shown only when all of these hold: the caret fly setting is on, the
            // label text isn't empty in separate-values mode, the form exists, indicators are on,
            // and no hideUntilMainEvent is pending. The non-short-circuit | evaluates every
            // operand.
            if (!Settings.Default.isShowCaretFly | isEmptyText | caretForm == null | !MainForm.isShowIndicators | isHideUntilMainEvent)
            {
                isShow = false;
            }            
        }

        // выставить позицию каретки
        public static void moveToPosition()
        {
            // The configured offsets shift the form relative to the caret point, and the form
            // keeps its current size.
            MainForm.setPosition(caretForm, x + Settings.Default.caretFormXOffset, y + Settings.Default.caretFormYOffset,
                        caretForm.Width, caretForm.Height, true);
        }

        // скрыть каретку и обновить ее свойства
        public static void hide()
        {
            if (isHide) { return; }
            // 0 is SW_HIDE, so the window is hidden without closing the form.
            NativeMethods.ShowWindow(caretForm.Handle, 0);

            isHide = true;

            log("--- hide");
        }

        // показать каретку
        public static void show()
        {
            // Refresh repaints before the window appears. 9 is SW_RESTORE, and then Show and
            // BringToFront put the form above other windows.
            caretForm.Refresh();
            NativeMethods.ShowWindow(caretForm.Handle, 9);

            caretForm.Show();
            caretForm.BringToFront();

            isHide = false;
            log("+++ show");
        }

        // обновляем свойства и делаем нужную обработку 
        public static void updateAndToggle()
        {
            log("updateAndToggle");
            // update must follow calculateShowStatus because it restyles the form only when isShow
            // is true; toggle then recomputes the status itself.
            calculateShowStatus(); update(); toggle();
        }

        // скрыть/показать
        public static void toggle()
        {
            log("toggle");
            calculateShowStatus();

            if (!isShow)
            {
                hide(); return;
            }

            // Writes the result into the static x and y that moveToPosition reads.
            if (calculateLocation(out x, out y))
            {
                moveToPosition();

                show();
            }
            else
            {
                log(@"Позиция не вычислена"); hide();
            }
        }

        // обновить свойства
        public static void update()
        {
            log("update");

            if (isShow)
            {
                // Uses the caret-specific transparency and size instead of the mouse fly defaults.
                caretForm.update(new IndicatorFormUpdateSettings()
                {
                    transparency = Settings.Default.caretFormTransparency,
                    size = Settings.Default.caretSize,
                });

                log("Обновлено");
            } else
            {
                log("Обновление не требуется");
            }
        }

        // получить позицию каретки через винды
        public static bool getCaretLocationByAccessible(out int x, out int y, IntPtr hWnd)
        {   
            x = y = 0;int width, height;
            // Returns true whenever an accessible object exists, even if its location is 0,0,
            // because calculateLocation treats a zero coordinate as failure. accLocation gives
            // screen coordinates, and the width and height are discarded.
            Accessibility.IAccessible iAccessible = MainForm.AccessibleObjectFromWindow(hWnd, 0xFFFFFFF8, true);

            if (iAccessible != null)
            {
                iAccessible.accLocation(out x, out y, out width, out height, 0);

                return true;
            }

            return false ;
        }

        // установка через расчет по структуре
        public static bool getCaretLocationByThreadInfo(out int x, out int y, IntPtr hwnd)
        {
            x = y = 0;
            int processId = 0;            

            // Process ids are cached per window handle in MainForm.windowProcessIdList. On a miss
            // the id is looked up and added, and a failing Add is only logged, so the lookup still
            // proceeds.
            if (!MainForm.windowProcessIdList.TryGetValue(hwnd.ToInt64(), out processId))
            {
                NativeMethods.GetWindowThreadProcessId(hwnd, out processId);

                try
                {
                    MainForm.windowProcessIdList.Add(hwnd.ToInt64(), processId);
                }
                catch (Exception e) 
                {
                    log("Ошибка при добавлении в кэш для processId " + e.Message + " " + e.StackTrace);
                }

            } else
            {
                log("+++ попали в кэш при поиске processId по hwnd для позиционирования каретки");
            }            

            using var process = System.Diagnostics.Process.GetProcessById(processId);
            var threads = process.Threads;

            guiInfo.rcCaret.Left = guiInfo.rcCaret.Top = 0;

            // Takes the first thread whose caret rectangle has a non-zero left or top; if none has
            // one, guiInfo keeps the last thread's data.
            foreach (System.Diagnostics.ProcessThread thread in threads)
            {
                NativeMethods.GetGUIThreadInfo((uint)thread.Id, out guiInfo);

                log(string.Format("thread.id: {0}", (uint)thread.Id));
                log(string.Format("guiInfo.rcCaret {0} {1} {2} {3}", guiInfo.rcCaret.Left, guiInfo.rcCaret.Right, guiInfo.rcCaret.Top, guiInfo.rcCaret.Bottom));

                if (guiInfo.rcCaret.Left != 0 || guiInfo.rcCaret.Top != 0)
                {
                    break;
                }
            }

            // The caret's left edge and bottom are taken, then converted from hwndCaret client
            // coordinates to screen coordinates.
            Point caretPos = new Point(guiInfo.rcCaret.Left, guiInfo.rcCaret.Bottom);
            NativeMethods.ClientToScreen(guiInfo.hwndCaret, out caretPos);

            x = caretPos.X; y = caretPos.Y;

            // Always reports success; zero coordinates are rejected afterwards by
            // calculateLocation.
            return true;
        }

        // вычислить положение каретки
        public static bool calculateLocation(out int x, out int y)
        {
            log("start calculateLocation");

            IntPtr hWnd = NativeMethods.GetForegroundWindow();

            bool isOk = false;
            var isDop = true;

            x = 0; y = 0;

            log("getCaretLocationByAccessible");
            // у некоторых окон не может читать положение каретки accessible
            bool isCalc = getCaretLocationByAccessible(out x, out y, hWnd);
            log(string.Format("result: {0}", isCalc));
            log(string.Format(">>> caret Location: X={0}, Y={1}", x, y));

            // A caret with x or y equal to zero counts as not found, so a result of (0, 350) falls
            // through to the thread-info method.
            if (isCalc && !(x == 0 || y == 0))
            {
                isOk = true; isDop = false;
                // добавляем за размер подстрочной линии
                y = y + 18;

                log("+++ Узнали раскладку через Accessible");
            }
            else
            {
                // ТОЛЬКО ТАК! и то для некоторых окон длительно не работает!
                log("getCaretLocationByThreadInfo");
                isCalc = getCaretLocationByThreadInfo(out x, out y, hWnd);
                log(string.Format("result: {0}", isCalc));
                log(string.Format(">>> caret Location: X={0}, Y={1}", x, y));

                if (isCalc && !(x == 0 || y == 0))
                {
                    isOk = true; isDop = false;

                    log("+++ Узнали раскладку через ThreadInfo");
                }
            }

            // больше ничего нельзя сделать
            if (!isOk)
            {
                log(@"--- Позиция каретки не вычислена");

                log("end calculateLocation"); return false;
            }

            // нужно перевести в экранные
            if (isDop)
            {
                log("Переводим координаты в экранные");
                Point caretPos = new Point(x, y);
                NativeMethods.ClientToScreen(hWnd, out caretPos);

                x = caretPos.X; y = caretPos.Y;

                log(string.Format("Caret new Location: X={0}, Y={1}", x, y));
            }


            log("end calculateLocation");

            return true;
        }

        // для включения мигания
        public static void hideUntilMainEvent()
        {
            // calculateShowStatus then reports hidden until onMainEvent clears the flag and a
            // later toggle runs.
            isHideUntilMainEvent = true;
        }

        // для отключения мигания
        public static void onMainEvent()
        {
            isHideUntilMainEvent = false;            
        }
        
        public static void setLabelMode()
        {
            caretForm.setLabelMode();
        }

        public static void setPictureMode()
        {
            caretForm.setPictureMode();
        }

        public static void close()
        {
            caretForm.Close();
        }
    }
}
