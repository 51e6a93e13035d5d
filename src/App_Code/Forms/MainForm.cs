using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Accessibility;
using Microsoft.Win32;
using App_Code.Corsair.CorsairSDK;
using IrrKlang;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.App_Code.WS;
using LayoutIndicator.Helpers;
using LayoutIndicator.Indicators;
using LayoutIndicator.Properties;

using LayoutSettings = LayoutIndicator.App_Code.Helpers.LayoutSettings;
using MouseIndicator = LayoutIndicator.Indicators.MouseIndicator;
using SoundIndicator = LayoutIndicator.Indicators.SoundIndicator;
using SystemLanguage = LayoutIndicator.Helpers.SystemLanguage;
using TaskScheduler = LayoutIndicator.Helpers.TaskScheduler;

namespace LayoutIndicator.App_Code.Forms
{
    public partial class MainForm : Form
    {
        private static MainForm instance;
        private static readonly object logLocker = new object();
        public static readonly string logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutIndicator.log");

        internal static SystemTrayMenu trayMenu;

        // формы, которым уже выставлены строки текущего языка
        public static List<Form> localizedFormList = new List<Form>();

        /// <summary>
        /// Created lazily from currentLangIndex: 0 selects Strings_ru-RU, any other value
        /// Strings_en-US.
        /// </summary>
        private static ResourceManager _stringsResourceManager;
        public static ResourceManager stringsResourceManager
        {
            get
            {
                if (_stringsResourceManager == null)
                {
                    var name = Settings.Default.currentLangIndex == 0 ? "Strings_ru-RU" : "Strings_en-US";
                    _stringsResourceManager = new ResourceManager("LayoutIndicator.Properties." + name, typeof(MainForm).Assembly);
                }
                return _stringsResourceManager;
            }
            // Swapping the strings empties localizedFormList, so the next refreshLocalizedStrings
            // relocalizes every open form.
            set
            {
                _stringsResourceManager = value;
                localizedFormList.Clear();
            }
        }
        public static ResourceManager StringsResourceManager => stringsResourceManager;

        // индикаторы
        public static List<ColorForm> screenLableColorFormList = new List<ColorForm>();
        public static List<ColorForm> screenRectangleColorFormList = new List<ColorForm>();
        public static List<ColorForm> taskbarColorFormList = new List<ColorForm>();
        public static ColorForm mousePointerForm;
        /// <summary>
        /// Enumerated anew on each access, so the count follows the current TaskbarCollection.
        /// </summary>
        public static IEnumerable<Window> taskbars => Enumerable.Range(0, TaskbarCollection.Count()).Select(TaskbarCollection.ByIndex);
        public static NativeMethods.AccentPolicy accentPolicy = new NativeMethods.AccentPolicy();
        public static TaskScheduler scheduler = new TaskScheduler();

        // кэш processId по окну для каретки
        public static Dictionary<long, int> windowProcessIdList = new Dictionary<long, int>();

        // текущая раскладка и ее настройки
        public static LayoutSettingsStorage layoutSettingsStorage = new LayoutSettingsStorage();
        public static int currentIndex = 0;
        public static LayoutSettings currentLayoutSettings = new LayoutSettings();
        /// <summary>
        /// Starts at -1, so the first showLayout always counts as a change and runs the switch
        /// commands.
        /// </summary>
        private static int detectedIndex = -1;

        // звуки и клавиатура Corsair
        private static readonly ISoundEngine soundEngine = new ISoundEngine();
        private static readonly CorsairKeyboard corsairKeyboard = new CorsairKeyboard();

        public static bool isShowIndicators = true;
        public static bool isNeedCheckLayout = true;

        // лицензия: пробный период в днях и проверка регистрации
        internal const string securityKey = "LI-5f2c9a7e-layout";
        private const int trialDays = 30;
        public static bool isEndTrialFromShow = false;

        public static string[] MPLabelTexts => new[] { Settings.Default.MPLabelText1, Settings.Default.MPLabelText2, Settings.Default.MPLabelText3 };

        // хуки клавиатуры и смены активного окна
        private static IntPtr keyboardHook, foregroundHook;
        /// <summary>
        /// The hook delegates live in static fields so the garbage collector cannot free them while
        /// Windows still calls them.
        /// </summary>
        private static readonly NativeMethods.LowLevelKeyboardProc keyboardHookDelegate = keyboardHookProc;
        private static readonly NativeMethods.WinEventDelegate foregroundHookDelegate = foregroundHookProc;
        private static Point lastCursorPosition;

        public MainForm(string[] args)
        {
            instance = this;
            // Raised for the whole setup and dropped just before the first checkLayout.
            IndicatorBlocker.isByAppStart = true;
            InitializeComponent();

            writeLog("Старт программы");
            // Runs before the tray menu exists, so the license windows can appear before the icon
            // does.
            checkLicense();
            SystemLanguage.Init();

            trayMenu = new SystemTrayMenu(settingsMenuItem_Click);
            trayMenu.MenuItemSettings.Click += settingsMenuItem_Click;
            trayMenu.MenuItemAutoStart.Checked = isAutoStart();
            trayMenu.MenuItemAutoStart.Click += autoStartMenuItem_Click;
            trayMenu.MenuItemCheckUpdate.Click += (sender, e) => new CheckUpdateForm().Show();
            trayMenu.MenuItemDonate.Click += (sender, e) => openLink(SettingsForm.labelLinkList["donateLabel"]);
            trayMenu.MenuItemSendToFriend.Click += (sender, e) => openLink("mailto:?subject=LayoutIndicator&body=" + SettingsForm.labelLinkList["liSiteLabel"]);
            trayMenu.MenuItemRegister.Click += (sender, e) => new RegisterForm().Show();
            trayMenu.MenuItemExit.Click += (sender, e) => closeApplication();
            // Called after every menu item exists, because strings are matched to items by their
            // Name.
            refreshLocalizedStrings();

            createIndicatorForms();
            startCheckModes();

            if (Settings.Default.isCheckUpdateOnStart)
            {
                checkUpdateOnStart();
            }
            if (Settings.Default.isCorsairSupport)
            {
                // The callback pushes the color of the layout current at that moment.
                corsairKeyboard.Connect(() => corsairKeyboard.SetLayoutColor((uint)currentIndex, currentColor()));
            }

            IndicatorBlocker.isByAppStart = false;
            checkLayout();
            writeLog("Программа запущена");
        }

        public static MainForm mainForm() => instance;

        // первый запуск запоминает дату; регистрация без sVar1 своей почты не считается; после пробного периода - окно конца триала
        private static void checkLicense()
        {
            var settings = Settings.Default;
            // An empty startDate marks the first run. It is stored in round-trip "o" format, and
            // the parse below uses RoundtripKind to match.
            if (settings.startDate.Length == 0)
            {
                settings.startDate = DateTime.Now.ToString("o");
                settings.Save();
            }
            // Registration stands only while sVar1 equals the value derived from ownerMail;
            // otherwise it is dropped and saved before the trial check.
            if (settings.isRegister && settings.sVar1 != sVar1ByMail(settings.ownerMail))
            {
                writeLog("Регистрация не подтверждена");
                settings.isRegister = false;
                settings.Save();
                new AntiCrackForm().Show();
            }
            var trialDaysPassed = (DateTime.Now - DateTime.Parse(settings.startDate, null, System.Globalization.DateTimeStyles.RoundtripKind)).TotalDays;
            // Strictly more than trialDays: at 30.0 days the trial still runs, at 30.5 the end
            // window opens.
            if (!settings.isRegister && trialDaysPassed > trialDays)
            {
                writeLog($"Пробный период закончился: {trialDaysPassed:F0} дней");
                new EndTrialForm().Show();
            }
        }

        /// <summary>
        /// The hashed input is the literal property name "sVar1" plus the mail, so renaming that
        /// setting changes every derived code.
        /// </summary>
        private static string sVar1ByMail(string mail) => Crypto.makeRegistrationCodeByMail(nameof(Settings.sVar1) + mail);

        /// <summary>
        /// Must run after ownerMail is set, or checkLicense will reject the registration at the
        /// next start.
        /// </summary>
        public static void setSVar1()
        {
            Settings.Default.sVar1 = sVar1ByMail(Settings.Default.ownerMail);
            Settings.Default.Save();
        }

        public static void writeLog(string text, string tag = "MainForm")
        {
            if (!Settings.Default.isWriteLog)
            {
                return;
            }
            // Timers, hooks and the scheduler can all log, so appends are serialized; a failed
            // write is ignored and does not reach the caller.
            lock (logLocker)
            {
                try
                {
                    File.AppendAllText(logFileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{tag}] {text}{Environment.NewLine}");
                }
                catch (Exception)
                {
                }
            }
        }

        public static void Log(string text, string tag = "MainForm") => writeLog(text, tag);

        private void createIndicatorForms()
        {
            // One label form and one rectangle form per screen, built only once at startup.
            foreach (var screen in Screen.AllScreens)
            {
                screenLableColorFormList.Add(new ColorForm(new ColorFormCreateSettings { isLabelForm = true, isOnLabelClickEvent = true, isTransparencyForClick = false, isNoGetFocus = true }));
                screenRectangleColorFormList.Add(new ColorForm(new ColorFormCreateSettings { isNoGetFocus = true }));
            }
            mousePointerForm = new ColorForm(new ColorFormCreateSettings { isMouseForm = true, isNoGetFocus = true });
            MouseIndicator.Init(mousePointerForm);
            CaretIndicator.init(new ColorForm(new ColorFormCreateSettings { isCaretForm = true, isNoGetFocus = true, isTransparencyForClick = false }));
            UpdateTaskbarLinkedFormList();
        }

        // форма цвета на каждый таскбар
        public void UpdateTaskbarLinkedFormList()
        {
            // Old taskbar forms are closed before rebuilding, so the list holds one form for each
            // current taskbar.
            taskbarColorFormList.ForEach(form => form.Close());
            taskbarColorFormList.Clear();
            TaskbarCollection.Map(taskbar => taskbarColorFormList.Add(new ColorForm(new ColorFormCreateSettings { isShowAfterTaskbar = true, isNoGetFocus = true })));
        }

        // таймер проверки, хуки клавиатуры и активного окна, таймеры мышиного флая и каретки
        private void startCheckModes()
        {
            var module = Marshal.GetHINSTANCE(typeof(MainForm).Module);
            // Thread id 0 makes the keyboard hook global. WINEVENT_OUTOFCONTEXT delivers
            // foreground events through this thread's message loop.
            keyboardHook = NativeMethods.SetWindowsHookEx(NativeConstants.WH_KEYBOARD_LL, keyboardHookDelegate, module, 0);
            foregroundHook = NativeMethods.SetWinEventHook(NativeConstants.EVENT_SYSTEM_FOREGROUND, NativeConstants.EVENT_SYSTEM_FOREGROUND, IntPtr.Zero,
                foregroundHookDelegate, 0, 0, NativeConstants.WINEVENT_OUTOFCONTEXT);
            writeLog($"Хуки: клавиатура {keyboardHook}, активное окно {foregroundHook}");

            // Clamped to at least 1 because a Windows Forms timer rejects an interval of 0.
            checkTimer.Interval = (int)Math.Max(1, Settings.Default.timerDelay);
            checkTimer.Start();
            mouseTimer.Start();
            caretTimer.Interval = (int)Math.Max(1, Settings.Default.caretFromRefreshRate);
            caretTimer.Start();
            soundTimer.Start();
        }

        private void checkTimer_Tick(object sender, EventArgs e)
        {
            // Re-read on every tick so a changed delay applies without restarting. The timer keeps
            // running even when timer checks are off.
            checkTimer.Interval = (int)Math.Max(1, Settings.Default.timerDelay);
            if (Settings.Default.isCheckByTimer)
            {
                checkLayout();
            }
        }

        private void mouseTimer_Tick(object sender, EventArgs e)
        {
            var position = Cursor.Position;
            // With the cursor still, only auto-hide is checked; a move stamps the time and redraws
            // the pointer indicator.
            if (position == lastCursorPosition)
            {
                MouseIndicator.AutoHideCheck();
                return;
            }
            lastCursorPosition = position;
            MouseIndicator.LastCoordinatesUpdate = DateTime.Now;
            if (isShowIndicators)
            {
                MouseIndicator.SetLayoutView((uint)currentIndex);
            }
        }

        private void caretTimer_Tick(object sender, EventArgs e)
        {
            caretTimer.Interval = (int)Math.Max(1, Settings.Default.caretFromRefreshRate);
            if (Settings.Default.isShowCaretFly)
            {
                CaretIndicator.toggle();
            }
        }

        private void soundTimer_Tick(object sender, EventArgs e)
        {
            SoundIndicator.CheckOffByTime();
            SoundIndicator.checkOnByTime();
        }

        private static IntPtr keyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Negative codes must be passed on untouched. The first field of the hook data is the
            // virtual key code.
            if (nCode >= 0)
            {
                onKey(wParam.ToInt32(), (Keys)Marshal.ReadInt32(lParam));
            }
            // Always chained, so other hooks and applications still receive the key.
            return NativeMethods.CallNextHookEx(keyboardHook, nCode, wParam, lParam);
        }

        // системная клавиша держит индикаторы скрытыми; после отпускания клавиши - проверка раскладки
        internal static void onKey(int message, Keys key)
        {
            switch (message)
            {
                case NativeConstants.WM_SYSKEYDOWN:
                    // A system key press hides the indicators; releasing any key lifts the block.
                    IndicatorBlocker.isBySystemKeyDown = true;
                    break;
                case NativeConstants.WM_KEYDOWN:
                    playTypeSoundIfNeeded();
                    break;
                case NativeConstants.WM_KEYUP:
                case NativeConstants.WM_SYSKEYUP:
                    IndicatorBlocker.isBySystemKeyDown = false;
                    if (Settings.Default.isCheckByKeyUp || Settings.Default.isCheckByEvents)
                    {
                        // A CapsLock release asks for a caps-only redraw when the layout is
                        // unchanged.
                        instance?.checkLayout(key == Keys.CapsLock);
                    }
                    break;
            }
        }

        // звук набора раскладки, пока он не выключен правилами SoundIndicator
        private static void playTypeSoundIfNeeded()
        {
            var settings = currentLayoutSettings;
            if (!settings.isPlaySoundOnType)
            {
                return;
            }
            if (SoundIndicator.IsOn)
            {
                PlaySourceSound(layoutSoundSourceByName(settings.soundTypeFileKey, false), settings.typeVolume);
            }
            // The typing time is updated even while the sound is off, as long as typing sound is
            // enabled for the layout.
            SoundIndicator.TouchLastTypingTime();
        }

        // звук из SoundsLayoutSwitch или SoundsLayoutType, загружается в движок один раз
        public static ISoundSource layoutSoundSourceByName(string key, bool isSwitch)
        {
            // Prefixes keep switch and type sounds with the same key apart in the engine's cache.
            // Returns null when the resource is missing.
            var name = (isSwitch ? "switch." : "type.") + key;
            var source = soundEngine.GetSoundSource(name);
            if (source != null)
            {
                return source;
            }
            var stream = (isSwitch ? SoundsLayoutSwitch.ResourceManager : SoundsLayoutType.ResourceManager).GetStream(key);
            if (stream == null)
            {
                writeLog($"Звук не найден: {name}");
                return null;
            }
            return soundEngine.AddSoundSourceFromIOStream(stream, name);
        }

        public static void PlaySourceSound(ISoundSource source, int volume)
        {
            if (source == null)
            {
                return;
            }
            // Volume is in percent: 75 becomes 0.75.
            source.DefaultVolume = volume / 100f;
            soundEngine.Play2D(source, false, false, false);
        }

        private static void foregroundHookProc(IntPtr hook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint thread, uint time)
        {
            if (Settings.Default.isCheckByEvents)
            {
                instance?.checkLayout();
            }
        }

        // найти раскладку активного окна и показать ее индикаторами
        public void checkLayout(bool isCapsStateChange = false)
        {
            IntPtr foreground = NativeMethods.GetForegroundWindow();
            uint threadId = NativeMethods.GetWindowThreadProcessId(foreground, out int processId);

            IndicatorBlocker.isByExcludeList = isExcludedProcess(processId);
            IndicatorBlocker.isByFullScreen = Settings.Default.isOffInFullScreen && isFullScreen(foreground);
            isShowIndicators = !IndicatorBlocker.IsBlocked;
            if (!isShowIndicators)
            {
                // Indicators are hidden only if a layout was shown since the last block. Setting
                // isNeedCheckLayout forces a full redraw once unblocked.
                if (!isNeedCheckLayout)
                {
                    IndicationManager.hideAll();
                }
                isNeedCheckLayout = true;
                return;
            }

            int index;
            // Sources in priority order: key states, then the tray indicator text, then the
            // keyboard layout of the foreground window's thread.
            if (Settings.Default.isByState)
            {
                index = keyStateIndex(IsKeyLocked(Keys.CapsLock), IsKeyLocked(Keys.NumLock), IsKeyLocked(Keys.Scroll));
            }
            else if (Settings.Default.isByTrayIndicator)
            {
                index = trayIndicatorIndex();
            }
            else
            {
                index = SystemLanguage.IndexByHandle(NativeMethods.GetKeyboardLayout(threadId));
            }

            // A negative index, meaning nothing was detected, leaves the indicators as they are.
            if (index >= 0)
            {
                showLayout((uint)index, isCapsStateChange);
            }
        }

        // индекс раскладки по состоянию выбранных клавиш: включена - вторая раскладка
        internal static int keyStateIndex(bool caps, bool num, bool scroll)
        {
            var settings = Settings.Default;
            // Any enabled key that is locked gives 1. With Caps enabled and on it is 1; with only
            // NumLock on but not enabled it is 0.
            return (settings.isByCapsState && caps) || (settings.isByNumState && num) || (settings.isByScrollState && scroll) ? 1 : 0;
        }

        private static int trayIndicatorIndex()
        {
            var button = getTrayIndicatorButton();
            if (button == IntPtr.Zero)
            {
                writeLog("Индикатор языка в трее не найден");
                return -1;
            }
            var text = getCurrentIndicatorCulture(button);
            // Empty text gives -1.
            return text.Length == 0 ? -1 : SystemLanguage.IndexByStringWithDisplayName(text);
        }

        private static bool isExcludedProcess(int processId)
        {
            var exclusions = Settings.Default.exclusionsList.Cast<string>().ToList();
            if (exclusions.Count == 0)
            {
                return false;
            }
            try
            {
                using var process = Process.GetProcessById(processId);
                var name = Settings.Default.isCheckPathOnExclusions ? process.MainModule.FileName : process.ProcessName;
                return exclusions.Any(item => string.Equals(item, name, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception e)
            {
                // Any failure to read the process, such as access denied to MainModule, counts as
                // not excluded.
                writeLog($"Не удалось узнать процесс {processId}: {e.Message}");
                return false;
            }
        }

        private static bool isFullScreen(IntPtr hwnd)
        {
            if (!NativeMethods.GetWindowRect(hwnd, out NativeMethods.RECT r))
            {
                return false;
            }
            var bounds = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
            // Full screen means the window covers its whole monitor: on a 1920x1080 screen at 0,0,
            // a rectangle of 0,0 to 1920,1080 qualifies.
            return bounds.Contains(Screen.FromRectangle(bounds).Bounds);
        }

        // показать раскладку индикаторами, если она сменилась или нужно обновить индикаторы
        internal void showLayout(uint index, bool isCapsStateChange = false)
        {
            var isChanged = index != detectedIndex;
            // Same index and no pending refresh: only the caps look of the screen indicators may
            // need redrawing.
            if (!isChanged && !isNeedCheckLayout)
            {
                if (isCapsStateChange)
                {
                    ScreenIndicator.showLabelOrRectangleFormList(false, true, IsKeyLocked(Keys.CapsLock));
                }
                return;
            }
            if (isNeedCheckLayout)
            {
                // A pending refresh reloads the settings and sets ShowedLayoutIndex to -1, so each
                // indicator redraws even for the same index.
                layoutSettingsStorage.loadFromSettings();
                MouseIndicator.State.ShowedLayoutIndex = -1;
                SystrayIcon.State.ShowedLayoutIndex = -1;
                corsairKeyboard.State.ShowedLayoutIndex = -1;
                isNeedCheckLayout = false;
            }

            detectedIndex = (int)index;
            currentIndex = (int)index;
            currentLayoutSettings = layoutSettingsStorage.getByIndex(index);
            writeLog($"Раскладка {index}: {GetLayoutNameByIndex(currentIndex)}");

            IndicationManager.showScreen();
            IndicationManager.showTaskbar();
            MouseIndicator.SetLayoutView(index);
            CaretIndicator.updateAndToggle();
            SystrayIcon.SetLayoutView(index, currentColor());
            corsairKeyboard.SetLayoutColor(index, currentColor());
            SoundIndicator.PlaySwitchSoundIfNeeded(index);

            // Commands run only on a real change, not on refresh. Both the general layout command
            // and the layout's own switchCommand may run.
            if (isChanged)
            {
                runCommandIfActive(currentIndex);
                if (currentLayoutSettings.isCommandActive && currentLayoutSettings.switchCommand.Length > 0)
                {
                    runCommand(currentLayoutSettings.switchCommand);
                }
            }
        }

        // команда из настроек (0..2 - раскладки, -1..-3 - нажатия по флаю каретки), если она активна
        public static void runCommandIfActive(int commandIndex)
        {
            var command = EditCommandForm.getSettingsCommand(commandIndex);
            if (EditCommandForm.getCommandActive(commandIndex) && command.Length > 0)
            {
                runCommand(command);
            }
        }

        private static void runCommand(string command)
        {
            writeLog("Команда: " + command);
            try
            {
                NativeMethods.ShellRun(command);
            }
            catch (Exception e)
            {
                writeLog("Ошибка при выполнении команды: " + e.Message);
            }
        }

        public static Color currentColor() => layoutSettingsStorage.primaryColorByIndex(currentIndex);

        public static string GetLayoutNameByIndex(int index)
        {
            // An unknown index gives "". A Russian culture gives "RU".
            return SystemLanguage.ByIndex((uint)index)?.Culture.TwoLetterISOLanguageName.ToUpper() ?? "";
        }

        public static void setPosition(Form form, int x, int y, int width, int height, bool topMost)
        {
            // Bounds and TopMost are assigned only when they differ, so frequent calls do not
            // reissue the same window changes.
            if (form.Bounds != new Rectangle(x, y, width, height))
            {
                form.SetBounds(x, y, width, height);
            }
            if (form.TopMost != topMost)
            {
                form.TopMost = topMost;
            }
        }

        public static void ShowFormNearCursor(Form form)
        {
            var position = Cursor.Position;
            setPosition(form, position.X + Settings.Default.cursorFormXOffset, position.Y + Settings.Default.cursorFormYOffset, form.Width, form.Height, true);
            if (!form.Visible)
            {
                form.Show();
            }
        }

        public static void showFormNearCursor(Form form) => ShowFormNearCursor(form);

        public void updateMousePointerForm()
        {
            MouseIndicator.State.ShowedLayoutIndex = -1;
            // -1 makes SetLayoutView redraw even though the index is unchanged.
            MouseIndicator.SetLayoutView((uint)currentIndex);
        }

        public static IAccessible AccessibleObjectFromWindow(IntPtr hwnd, uint objectId, bool isLogError)
        {
            var guid = typeof(IAccessible).GUID;
            // A nonzero result means no accessible object, and null is returned.
            if (NativeMethods.AccessibleObjectFromWindow(hwnd, objectId, ref guid, out object accessible) != 0)
            {
                if (isLogError)
                {
                    writeLog($"AccessibleObjectFromWindow: нет объекта для окна {hwnd}");
                }
                return null;
            }
            return accessible as IAccessible;
        }

        // кнопка индикатора языка в трее
        public static IntPtr getTrayIndicatorButton()
        {
            IntPtr handle = IntPtr.Zero;
            // Each FindWindowEx searches the children of the previous window. The first missing
            // link leaves IntPtr.Zero as the result.
            foreach (var className in new[] { "Shell_TrayWnd", "TrayNotifyWnd", "TrayInputIndicatorWClass", "InputIndicatorButton" })
            {
                handle = NativeMethods.FindWindowEx(handle, IntPtr.Zero, className, null);
                if (handle == IntPtr.Zero)
                {
                    break;
                }
            }
            return handle;
        }

        // текст индикатора языка в трее
        public static string getCurrentIndicatorCulture(IntPtr hwnd)
        {
            // Child id 0 asks for the name of the window object itself. The call goes through
            // SingleThreadWorker.
            return SingleThreadWorker.Run(() => AccessibleObjectFromWindow(hwnd, NativeConstants.OBJID_WINDOW, true)?.get_accName(0));
        }

        public static void showDebug(int taskbarIndex)
        {
            try
            {
                var taskbar = TaskbarCollection.ByIndex(taskbarIndex);
                writeLog($"Таскбар {taskbarIndex}: {taskbar.Handle} {taskbar.Bounds}");
            }
            catch (Exception e)
            {
                writeLog(e.Message);
            }
        }

        // главная форма скрыта: программа живет в трее
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // With opacity 0, a 1x1 size and no taskbar button, hiding on first show leaves only
            // the tray icon.
            Hide();
        }

        // окно настроек - одно
        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            // An open settings window is reused and brought forward instead of opening a second
            // one.
            var form = Application.OpenForms.OfType<SettingsForm>().FirstOrDefault() ?? new SettingsForm(this);
            form.Show();
            form.Activate();
        }

        // ссылка открывается браузером или почтовой программой системы
        private static void openLink(string address)
        {
            try
            {
                Process.Start(address);
            }
            catch (Exception e)
            {
                writeLog($"Не удалось открыть {address}: {e.Message}");
            }
        }

        private const string runKeyName = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static bool isAutoStart()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(runKeyName))
            {
                // The entry is keyed by the assembly title, so a changed title is no longer found.
                return key?.GetValue(AssemblyUtility.AssemblyTitle) != null;
            }
        }

        // автозапуск с сеансом пользователя через его ключ Run
        private void autoStartMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles from the registry's current state; the check mark is read back from the
            // registry afterward.
            var isOn = isAutoStart();
            using (var key = Registry.CurrentUser.CreateSubKey(runKeyName))
            {
                if (isOn)
                {
                    key.DeleteValue(AssemblyUtility.AssemblyTitle);
                }
                else
                {
                    key.SetValue(AssemblyUtility.AssemblyTitle, Application.ExecutablePath);
                }
            }
            trayMenu.MenuItemAutoStart.Checked = isAutoStart();
        }

        // окно обновления при старте - только если на сайте версия новее
        private void checkUpdateOnStart()
        {
            // The handle is created here because BeginInvoke needs one and the form has not been
            // shown yet during construction.
            CreateHandle();
            scheduler.Schedule(() =>
            {
                try
                {
                    var info = UpdateInfo.Load(Settings.Default.updateUrl);
                    writeLog($"Версия на сайте: {info.version}");
                    // Versions compare numerically, so 1.10 is newer than 1.9. A malformed version
                    // throws and is logged below.
                    if (new Version(info.version) > new Version(AssemblyUtility.AssemblyVersion))
                    {
                        BeginInvoke(new Action(() => new CheckUpdateForm().Show()));
                    }
                }
                catch (Exception e)
                {
                    writeLog("Ошибка при проверке обновления: " + e.Message);
                }
            });
        }

        public static void setNextLayout(object sender, EventArgs e)
        {
            SystemLanguage.TurnNext();
            instance?.checkLayout();
        }

        public static void closeApplication()
        {
            writeLog("Закрытие программы");
            // The blocker flag and unhooking come first so that no hook callback redraws forms
            // while they are closing.
            IndicatorBlocker.isByAppClose = true;
            NativeMethods.UnhookWindowsHookEx(keyboardHook);
            NativeMethods.UnhookWinEvent(foregroundHook);
            IndicationManager.closeAll();
            corsairKeyboard.Disconnect();
            if (trayMenu != null)
            {
                // The tray icon is hidden before disposal so it does not stay in the tray after
                // exit.
                trayMenu.Icon.Visible = false;
                trayMenu.Icon.Dispose();
            }
            Application.Exit();
        }

        // выставить строки текущего языка формам и пунктам меню по их имени
        public static void refreshLocalizedStrings()
        {
            var strings = stringsResourceManager;
            foreach (ToolStripItem item in SystemTrayMenu.systemTrayMenu?.Items.Cast<ToolStripItem>() ?? Enumerable.Empty<ToolStripItem>())
            {
                // Items are looked up by Name; a missing string keeps the current text.
                item.Text = strings.GetString(item.Name) ?? item.Text;
            }
            // Each form is localized once. ToList fixes the set before localizedFormList grows.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !localizedFormList.Contains(f)).ToList())
            {
                localizeControl(form, strings);
                localizedFormList.Add(form);
            }
        }

        private static void localizeControl(Control control, ResourceManager strings)
        {
            // Recurses through all child controls; a control with no string keeps its text.
            control.Text = strings.GetString(control.Name) ?? control.Text;
            foreach (Control child in control.Controls)
            {
                localizeControl(child, strings);
            }
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Timer checkTimer;
        private System.Windows.Forms.Timer mouseTimer;
        private System.Windows.Forms.Timer caretTimer;
        private System.Windows.Forms.Timer soundTimer;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.mouseTimer = new System.Windows.Forms.Timer(this.components);
            this.caretTimer = new System.Windows.Forms.Timer(this.components);
            this.soundTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // checkTimer
            // 
            this.checkTimer.Tick += new System.EventHandler(this.checkTimer_Tick);
            // 
            // mouseTimer
            // 
            this.mouseTimer.Interval = 50;
            this.mouseTimer.Tick += new System.EventHandler(this.mouseTimer_Tick);
            // 
            // caretTimer
            // 
            this.caretTimer.Tick += new System.EventHandler(this.caretTimer_Tick);
            // 
            // soundTimer
            // 
            this.soundTimer.Interval = 1000;
            this.soundTimer.Tick += new System.EventHandler(this.soundTimer_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "LayoutIndicator";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
