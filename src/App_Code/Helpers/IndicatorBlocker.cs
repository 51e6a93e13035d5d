/*
 * Holds six independent static reasons for hiding the layout indicator and combines them into
 * blocked or not-blocked answers. Callers set or clear each reason flag on its own. IsBlocked is
 * true while any of the six is set, and IsByFullscreenOrExcludeList checks only the exclude-list
 * and full-screen reasons. All state is static and process-wide, so every caller reads and changes
 * the same flags, and a reason stays in force until some code clears it.
 */
using LayoutIndicator.App_Code.Forms;
using System;

namespace LayoutIndicator.App_Code.Helpers
{
    public static class IndicatorBlocker
    {
        /// <summary>
        /// Sends messages to MainForm.Log tagged with this class's name. It is a public field, so
        /// other code can reassign it.
        /// </summary>
        public static Action<string> log = (string text) =>
        {
            MainForm.Log(text, "IndicatorBlocker");
        };

        private static bool _byExcludeList = false;
        public static bool isByExcludeList
        {
            get => _byExcludeList;
            // Only a change to true is logged and clearing is silent, so the log shows when a
            // block started but not when it ended.
            set
            {
                if (value) log($"isByExcludeList {value}");
                _byExcludeList = value;
            }
        }
        private static bool _byFullScreen = false;
        public static bool isByFullScreen
        {
            get => _byFullScreen;
            set
            {
                if (value) log($"isByFullScreen {value}");
                _byFullScreen = value;
            }
        }
        private static bool _bySysKeyDown = false;
        public static bool isBySystemKeyDown
        {
            get => _bySysKeyDown;
            set
            {
                if (value) log($"isBySystemKeyDown {value}");
                _bySysKeyDown = value;
            }
        }
        private static bool _byAppStart = false;
        public static bool isByAppStart
        {
            get => _byAppStart;
            set
            {
                if (value) log($"isByAppStart {value}");
                _byAppStart = value;
            }
        }
        private static bool _bySettingsRefresh = false;
        public static bool isBySettingRefresh
        {
            get => _bySettingsRefresh;
            // The internal setter lets only code in this assembly raise or clear the
            // settings-refresh reason, while any code can read it.
            internal set
            {
                if (value) log($"isBySettingRefresh {value}");
                _bySettingsRefresh = value;
            }
        }
        private static bool _byAppClose = false;
        public static bool isByAppClose
        {
            get => _byAppClose;
            internal set
            {
                if (value) log($"isByAppClose {value}");
                _byAppClose = value;
            }
        }
        public static bool IsBlocked
        {
            get
            {
                // A single true flag is enough to block. For example, with only isByAppStart true
                // the result is true, and the log line lists all six values.
                bool isBlocked = isByExcludeList || isBySystemKeyDown || isByFullScreen || isByAppStart || isBySettingRefresh || isByAppClose;
                if (isBlocked)
                    log($"IsBlocked; isByFullScreen: {isByFullScreen}; isByExcludeList: {isByExcludeList}; isBySystemKeyDown: {isBySystemKeyDown}; isByAppStart: {isByAppStart}; isBySettingRefresh: {isBySettingRefresh}; isByAppClose: {isByAppClose}");
                return isBlocked;
            }
        }

        public static bool IsByFullscreenOrExcludeList
        {
            get
            {
                // Logs on every read, whatever the result, unlike IsBlocked, which logs only when
                // blocked.
                log($"IsByFullscreenOrExcludeList; isByFullScreen: {isByFullScreen}; isByExcludeList: {isByExcludeList}");
                return isByExcludeList || isByFullScreen;
            }
        }
    }
}
