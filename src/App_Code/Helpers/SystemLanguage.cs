/*
 * Wraps the installed input languages in a static list taken once when the class is first used.
 * init sorts the list, and callers look up languages by index, handle, display name or native-name
 * prefix. Indexes given or returned here refer to the list's order at that moment, so any taken
 * before init refer to the unsorted order. turn asks the focused window to switch its input
 * language forward or backward.
 */
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LayoutIndicator.App_Code.Helpers
{
    public class SystemLanguage
    {
        public static Action<string> log = (text) => { MainForm.writeLog(text, "SystemLanguage"); };
        /// <summary>
        /// Filled once at type initialization and never refreshed here, so languages added later
        /// are not in it.
        /// </summary>
        private static List<InputLanguage> languageList = Enumerable.Cast<InputLanguage>(InputLanguage.InstalledInputLanguages).ToList();

        // переключить следующий язык
        public static void turnNext()
        {
            turn(true);
        }

        // переключить предыдущий язык
        public static void turnPrevious()
        {
            turn(false);
        }

        // переключить язык
        public static void turn(bool isDirectionForward = true)
        {
            NativeMethods.GUITHREADINFO guiInfo = new NativeMethods.GUITHREADINFO();
            guiInfo.cbSize = (UInt32)Marshal.SizeOf(guiInfo);
            // Thread id 0 asks for the foreground thread. The message goes to its focused window,
            // or to the active window when nothing has focus.
            NativeMethods.GetGUIThreadInfo(0, out guiInfo);


            IntPtr windowToSendHandle = guiInfo.hwndFocus;
            if (windowToSendHandle == IntPtr.Zero) { windowToSendHandle = guiInfo.hwndActive; }

            // Only the last argument depends on direction: 1 for forward and 0 for backward.
            NativeMethods.PostMessage(windowToSendHandle, NativeConstants.WM_INPUTLANGCHANGEREQUEST, 2, (uint)(isDirectionForward ? 1 : 0));
        }

        // сортировка языков
        public static void sort()
        {
            // сортировка языков
            languageList.Sort(
                delegate (InputLanguage a, InputLanguage b)
                {
                    // Ordered by the culture's three-letter Windows language name, so the index
                    // order doesn't depend on installation order.
                    return a.Culture.ThreeLetterWindowsLanguageName.CompareTo(b.Culture.ThreeLetterWindowsLanguageName);
                }
            );
        }

        // инициализация языков
        public static void init()
        {
            sort();

            logLanguageList();
        }

        // получить список входных языков как лист
        public static List<InputLanguage> list()
        {
            return languageList;
        }

        // получить список входных языков
        public static int count()
        {
            return languageList.Count();
        }


        // найти индекс по хэндлу
        public static int indexByHandle(IntPtr handle)
        {
            // Returns -1 when no language has that handle.
            return languageList.FindIndex(item => item.Handle == handle);
        }

        // найти язык по индексу
        public static InputLanguage byIndex(UInt32 index)
        {
            // index is unsigned, so only values that are too large can fail; they are logged and
            // give null.
            if (index >= SystemLanguage.count())
            {
                log(String.Format("byIndex. Ошибка: Вышли за пределы. {0} {1}", index, SystemLanguage.count()));

                return null;
            }

            return languageList[(int)index];
        }

        // найти индекс по строке: текст берем через display.name
        public static int indexByStringWithDisplayName(String CultureString)
        {
            // пробелы обрезаем + текст только после тире
            CultureString = CultureString.Substring(CultureString.IndexOf('-') + 2).Trim();

            // поиск языка
            return languageList.FindIndex( item => item.Culture.DisplayName.ToUpper().Contains(CultureString.ToUpper()) );
        }

        // найти индекс по первым буквам языка
        public static int indexByFirstNativeLetter(String FirstLetters)
        {
            // поиск языка по native
            return languageList.FindIndex(item => item.Culture.NativeName.ToUpper().StartsWith(FirstLetters));
        }

        // получим двухбуквенный индекс
        public static String twoLettersByIndex(UInt32 index)
        {
            // Takes the part after the last dash in lower case: "en-US" gives "us" and "ru" gives
            // "ru". An out-of-range index gives null.
            return byIndex(index)?.Culture.Name.Split('-').Last().ToLower();
        }


        public static void logLanguageList()
        {
            // вывод языков
            foreach (InputLanguage inp_language in languageList)
            {
                log("layoutName" + inp_language.LayoutName);

                log(inp_language.Culture.Name + ' ' + inp_language.Culture.TwoLetterISOLanguageName + ' ' +
                inp_language.Culture.DisplayName + ' ' + inp_language.Culture.NativeName + ' ' +
                inp_language.Culture.EnglishName);
            }
        }


        public static Boolean isMonoLanguage()
        {
            // True only when exactly one input language is in the list.
            return languageList.Count() == 1;
        }
    }
}
