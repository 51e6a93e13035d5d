/*
 * Keeps a sorted list of the installed input languages and maps between list indexes, layout
 * handles and names given as text. It can also ask the window the user is typing in to switch to
 * the next or previous layout. The list is read once when the class is first used and is not
 * reloaded afterwards. Init sorts it and, when only one language is installed, adds a second copy
 * of that language. List() sorts the list again on each call, and every lookup returns an index
 * into this sorted list, with -1 meaning no match.
 */
using LayoutIndicator.App_Code.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static LayoutIndicator.App_Code.Common.NativeConstants;
using static LayoutIndicator.App_Code.Common.NativeMethods;
using static LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.Helpers
{
    public static class SystemLanguage
    {
        public static readonly Action<string> Log = (text) => MainForm.Log(text, typeof(SystemLanguage).Name);

        /// <summary>
        /// Filled once at type initialisation, so layouts installed later do not appear.
        /// </summary>
        private static List<InputLanguage> languageList = InputLanguage.InstalledInputLanguages.Cast<InputLanguage>().ToList();

        public static void TurnNext()
        {
            Turn();
        }
        public static void TurnPrevious()
        {
            Turn(false);
        }

        public static void Turn(bool isDirectionForward = true)
        {
            Log("turn - start");

            GUITHREADINFO lpgui;
            lpgui = new GUITHREADINFO();

            lpgui.cbSize = (uint)(Marshal.SizeOf<GUITHREADINFO>(lpgui));

            // Thread id 0 asks for the foreground thread, so the request goes to the window the
            // user is working in, not to this application.
            GetGUIThreadInfo(0, out lpgui);

            // Falls back to the active window when no control has focus. The last argument is 1
            // for forward and 0 for backward. PostMessage returns without waiting for the switch
            // to happen.
            PostMessage(lpgui.hwndFocus != IntPtr.Zero ? lpgui.hwndFocus : lpgui.hwndActive, WM_INPUTLANGCHANGEREQUEST, 2, (uint)(isDirectionForward ? 1 : 0));

            Log("turn - end");
        }

        public static void Sort()
        {
            // Orders by the three-letter Windows language name, then by the two-letter ISO name.
            // List.Sort is unstable, so entries that tie on both names keep no fixed order.
            languageList.Sort(delegate (InputLanguage a, InputLanguage b)
            {
                var compareResult = a.Culture.ThreeLetterWindowsLanguageName.CompareTo(b.Culture.ThreeLetterWindowsLanguageName);
                if (compareResult != 0)
                {
                    return compareResult;
                }

                return a.Culture.TwoLetterISOLanguageName.CompareTo(b.Culture.TwoLetterISOLanguageName);
            });
        }

        public static void Init()
        {
            Sort();

            // A lone language is duplicated, so afterwards Count returns 2 and IsMonoLanguage
            // returns false.
            if (IsMonoLanguage())
            {
                languageList.Add(InputLanguage.FromCulture(InputLanguage.CurrentInputLanguage.Culture));
            }

            LogLanguageList();
        }


        /// <summary>
        /// Returns the live list, not a copy, so changes made by the caller show up in every other
        /// method here.
        /// </summary>
        public static List<InputLanguage> List()
        {
            Sort();
            return languageList;
        }

        public static int Count()
        {
            return languageList.Count;
        }

        public static int IndexByHandle(IntPtr handle)
        {
            return languageList.FindIndex(item => {
                return item.Handle == handle;
                });
        }

        /// <summary>
        /// An index past the end logs and returns null instead of throwing. For example, index 3
        /// with 3 layouts returns null.
        /// </summary>
        public static InputLanguage ByIndex(uint index)
        {
            if (index >= languageList.Count)
            {
                Log($"byIndex. Ошибка: Вышли за пределы. {index} {languageList.Count}");
                return null;
            }
            return languageList[(int)index];
        }

        public static int IndexByStringWithDisplayName(string CultureString)
        {
            // Keeps the text after the first hyphen and the character after it, so "EN - English"
            // becomes "English". That text is then matched, ignoring case, as a substring of the
            // culture's display name. With no hyphen, IndexOf gives -1 and only the first
            // character is dropped.
            CultureString = CultureString.Substring(CultureString.IndexOf('-') + 2).Trim();
            return languageList.FindIndex(item => item.Culture.DisplayName.ToUpper().Contains(CultureString.ToUpper()));
        }

        public static int IndexByFirstNativeLetter(string FirstLetters)
        {
            // Only the native name is upper-cased, so FirstLetters must already be in upper case
            // to match.
            return languageList.FindIndex(item => item.Culture.NativeName.ToUpper().StartsWith(FirstLetters));
        }

        public static string GetAbbrLayout(string layoutName)
        {
            // Joins the first letter of each space-separated word, so "US Extended" gives "UE".
            return String.Join("", layoutName.ToUpper().Split(' ').Select(s => s[0]));
        }

        public static int indexLangAndLayout(string languageShortName, string layoutShortName)
        {
            Log("indexLangAndLayout");

            return languageList.FindIndex(item =>
            {
                var layoutName = item.LayoutName.ToUpper();
                var layoutNameAbbr = GetAbbrLayout(layoutName);
                Log("layoutName: " + layoutName);
                Log("layoutNameAbbr: " + layoutNameAbbr);


                // Matches when the native language name starts with the given language text and
                // the layout name either starts with the layout text or equals its abbreviation.
                // All comparisons use upper case, so a layout named "US Extended" matches "us" by
                // prefix or "ue" by abbreviation.
                return item.Culture.NativeName.ToUpper().StartsWith(languageShortName.ToUpper()) &&
                (
                    layoutName.StartsWith(layoutShortName.ToUpper())
                    || layoutNameAbbr == layoutShortName.ToUpper()
                );
            });
        }

        public static int IndexLangAndLayout(string layoutFullName)
        {
            Log("indexLangAndLayout - layoutFullName = " + layoutFullName);


            return languageList.FindIndex(item =>
            {
                var layoutName = item.LayoutName;
                Log("layoutName: " + layoutName);


                // Compares the whole layout name, ignoring case.
                return layoutName.ToUpper() == layoutFullName.ToUpper();
            });
        }

        public static string TwoLettersByIndex(uint index)
        {
          // Takes the last hyphen-separated part of the culture name in lower case: "en-US" gives
          // "us", and a neutral "fr" gives "fr". Returns null when the index is out of range.
          return ByIndex(index)?.Culture.Name.Split('-').Last().ToLower();
        }

        public static void LogLanguageList()
        {
            foreach (InputLanguage ln in languageList)
            {
                Log("layoutName: " + ln.LayoutName);
                Log(ln.Culture.Name + " " + ln.Culture.TwoLetterISOLanguageName + " " + ln.Culture.DisplayName + " " + ln.Culture.NativeName + " " + ln.Culture.EnglishName);
            }
        }

        public static bool IsMonoLanguage()
        {
            return languageList.Count == 1;
        }
        
    }
}
