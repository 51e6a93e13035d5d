/*
 * Finds the Windows input-language indicator in the taskbar tray and reads its text; it also dumps
 * the window and UI Automation trees for diagnostics. GetSystrayLanguageText tries the Win32/MSAA
 * route first: GetSystrayLanguageTextW10 walks a fixed chain of tray window classes. When that
 * yields nothing, it clears a flag so later calls use only the UI Automation route,
 * GetSystrayLanguageIndicator, which searches under an explorer-owned DesktopWindowContentBridge
 * window. Found handles and elements go into the static systemLanguageIndicator cache, and later
 * calls reuse them without checking them again. BuildWindowTree and BuildUIElementTree walk the
 * native window hierarchy and the raw automation tree depth-first, keeping the nodes that pass a
 * filter.
 */
using Interop.UIAutomationCore;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Automation;
using static LayoutIndicator.App_Code.Common.NativeConstants;

namespace LayoutIndicator.App_Code.Helpers
{
    public class UIGrabHelper
    {
        public static Action<string> log = (string text) =>
        {
            MainForm.Log(text, "UIGrabHelper");
        };

        private static AutomationElement systemSystrayLanguageIndicator { get; set; }

        /// <summary>
        /// Walks only the direct children of the automation root, the top-level windows, in the raw
        /// view, which includes elements the control and content views hide.
        /// </summary>
        public static ISet<AutomationElement> GetTopLevelWindowList()
        {
            HashSet<AutomationElement> topLevelWindowList = new HashSet<AutomationElement>();
            List<string> topLevelDebugWindowList = new List<string>();
            TreeWalker walker = TreeWalker.RawViewWalker;

            AutomationElement Wchild = walker.GetFirstChild(AutomationElement.RootElement);
            while (Wchild != null)
            {
                topLevelWindowList.Add(Wchild);
                topLevelDebugWindowList.Add(Wchild.Current.Name + " " + Wchild.Current.ClassName);
                Wchild = walker.GetNextSibling(Wchild);
            }
            return topLevelWindowList;
        }

        /// <summary>
        /// Default filter that accepts every window, so a null filter keeps the whole tree.
        /// </summary>
        static Func<Window, bool> dummyWindowFilter = _ => true;
        /// <summary>
        /// A zero rootHwnd means the desktop window. The root itself is never added; only its
        /// descendants that pass the filter are.
        /// </summary>
        public static ISet<Window> BuildWindowTree(IntPtr rootHwnd = default, Func<Window, bool> filter = null)
        {
            if (filter == null) filter = dummyWindowFilter;

            HashSet<Window> windowList = new HashSet<Window>();

            if (rootHwnd == IntPtr.Zero)
                rootHwnd = NativeMethods.GetDesktopWindow();

            BuildWindowTreeDo(rootHwnd, windowList, filter: filter);
            return windowList;
        }

        /// <summary>
        /// GW_CHILD yields the first child and GW_HWNDNEXT the next sibling. Recursing before
        /// moving on visits a window's whole subtree before its later siblings. A window the filter
        /// rejects is not added, but its children are still visited. Example: under the desktop, A
        /// gets level 0, its child A1 gets level 1, then sibling B gets level 0.
        /// </summary>
        public static void BuildWindowTreeDo(IntPtr parent, ISet<Window> windowList, uint level = 0, Func<Window, bool> filter = null)
        {
            if (filter == null) filter = dummyWindowFilter;

            IntPtr child = NativeMethods.GetWindow(parent, (uint)GetWindowCmd.GW_CHILD);

            while (child != IntPtr.Zero)
            {
                var currentWindow = new Window(child, level);
                if (filter(currentWindow)) windowList.Add(currentWindow);

                BuildWindowTreeDo(child, windowList, level: level + 1, filter);
                child = NativeMethods.GetWindow(child, (uint)GetWindowCmd.GW_HWNDNEXT);
            }
        }

        static Func<AutomationElement, bool> dummyAutomationElementFilter = _ => true;
        /// <summary>
        /// Same traversal as the window tree, over the raw automation view. A null root means the
        /// desktop automation root, and the root element itself is excluded. A List keeps visit
        /// order, so the first item is the first match depth-first.
        /// </summary>
        public static List<UIElement> BuildUIElementTree(AutomationElement root = null, Func<AutomationElement, bool> filter = null)
        {
            if (root == null) root = AutomationElement.RootElement;
            if (filter == null) filter = dummyAutomationElementFilter;

            List<UIElement> elementList = new List<UIElement>();

            BuildAutomationElementTreeDo(root, elementList, filter: filter);
            return elementList;
        }

        private static void BuildAutomationElementTreeDo(AutomationElement element, List<UIElement> elementList,
            uint depth = 0,
            Func<AutomationElement, bool> filter = null
          )
        {
            if (filter == null) filter = dummyAutomationElementFilter;

            TreeWalker walker = TreeWalker.RawViewWalker;
            AutomationElement child = walker.GetFirstChild(element);

            while (child != null)
            {
                if (filter(child)) elementList.Add(new UIElement(child, depth));

                BuildAutomationElementTreeDo(child, elementList,
                    depth: depth + 1,
                    filter: filter
                  );

                child = walker.GetNextSibling(child);
            }
        }

        /// <summary>
        /// Returns the Id of the first process named explorer, or 0 when none is running. Which one
        /// comes first with several running depends on the order Process.GetProcessesByName
        /// returns.
        /// </summary>
        public static int GetExplorerProcessId()
        {
            int explorerProcessId = 0;
            Process[] p = Process.GetProcessesByName("explorer");
            if (p.Length > 0) explorerProcessId = p[0].Id;

            return explorerProcessId;
        }

        /// <summary>
        /// Looks up the taskbar window by class name; Win32 FindWindow gives a zero handle when
        /// nothing matches.
        /// </summary>
        public static IntPtr GetSystrayHandle()
        {
            return NativeMethods.FindWindow("Shell_TrayWnd", "");
        }

        /// <summary>
        /// Cache of lookup results. windowHandle and uiElement serve the automation route,
        /// windowHandleW10 serves the MSAA route, and isTakeMethodOld starts true and is set false
        /// once the MSAA route returns nothing.
        /// </summary>
        private class SystemLanguageIndicator
        {
            public UIElement uiElement { get; set; }
            public IAccessible accElement { get; set; }
            public IntPtr windowHandle { get; set; } = IntPtr.Zero;
            public IntPtr windowHandleW10 { get; set; } = IntPtr.Zero;
            public bool isTakeMethodOld { get; set; } = true;
        }
        private static SystemLanguageIndicator systemLanguageIndicator { get; set; } = new SystemLanguageIndicator();
        /// <summary>
        /// labelText carries the indicator text. parentText is filled only by the automation route.
        /// </summary>
        public class SystemLanguageIndicatorInfo
        {
            public string labelText;
            public string parentText;
        }
        /// <summary>
        /// Returns the cached handle when it is non-zero. Otherwise it searches the taskbar's
        /// descendants for an explorer-owned window of class DesktopWindowContentBridge and caches
        /// the first one found.
        /// </summary>
        public static IntPtr GetSystrayLanguageIndicatorHandle()
        {
            log("GetSystrayLanguageIndicatorHandle");

            if (systemLanguageIndicator.windowHandle != IntPtr.Zero)
                return systemLanguageIndicator.windowHandle;

            String indicatorParentClassName = "Windows.UI.Composition.DesktopWindowContentBridge";

            int explorerProcessId = GetExplorerProcessId();
            log($"explorerProcessId: {explorerProcessId}");
            ISet<Window> windowList = BuildWindowTree(GetSystrayHandle(), w => w.ProcessId == explorerProcessId && w.ClassName == indicatorParentClassName);
            // This second walk ignores class name and only feeds the diagnostic listing below, so
            // each uncached call walks the taskbar tree twice.
            ISet<Window> windowListd = BuildWindowTree(GetSystrayHandle(), w => w.ProcessId == explorerProcessId);
            log($"windowList.Count: {windowList.Count}");



            log("Explorer window list:\n");
            for (int e = 0; e < windowListd.Count; e++)
            {
                Window window = windowListd.ElementAt(e);
                log($"{window.ClassName}; {window.WindowText}; {window.Style}; {window.getAccessibilityInfoTitle()}; {window.info}; {window.getAumationElementInfo()}; {window.ScreenId};\n");
            }


            // A failed search caches nothing, so the next call searches again.
            if (windowList.Count > 0)
            {
                systemLanguageIndicator.windowHandle = windowList.First().Handle;
                return systemLanguageIndicator.windowHandle;

            }
            log("window list is null!");
            return IntPtr.Zero;
        }
        /// <summary>
        /// Returns the cached element when there is one. Otherwise it wraps the bridge window as an
        /// automation element and searches beneath it for an element that has a first child, ends
        /// its name with "." and contains exactly three '\n' characters. It caches and returns that
        /// element's first child.
        /// </summary>
        public static UIElement GetSystrayLanguageIndicator()
        {
            if (systemLanguageIndicator.uiElement != null)
                return systemLanguageIndicator.uiElement;

            IntPtr systrayLanguageIndicatorHandle = GetSystrayLanguageIndicatorHandle();
            log($"systrayLanguageIndicatorHandle: {systrayLanguageIndicatorHandle}");
            if (systrayLanguageIndicatorHandle == IntPtr.Zero)
            {
                return null;
            }

            AutomationElement automationElement = null;
            try
            {
                // FromHandle can throw for a handle that no longer refers to a live window. The
                // error is logged, null is returned and nothing is cached.
                automationElement = AutomationElement.FromHandle(systrayLanguageIndicatorHandle);
            }
            catch (Exception ex)
            {
                log($"Ошибка в методе AutomationElement.FromHandle " + ex.Message + " " + ex.StackTrace);
                return null;
            }

            List<UIElement> elementList = BuildUIElementTree(automationElement, (AutomationElement element) =>
            {
                // A UIElement is built for each visited node only to read its firstChild. Example:
                // a name "A\nB\nC\nD." has three newlines and ends with a dot, so it passes if it
                // has a child.
                UIElement uiElement = new UIElement(element, 0);
                bool first = uiElement.firstChild != null;
                bool hasTextBlock = first && uiElement.firstChild.element.Current.ClassName == "TextBlock";
                bool isEndWithDot = element.Current.Name.EndsWith(".");
                bool threeNewLines = element.Current.Name.Count(c => c == '\n') == 3;
                return first && threeNewLines && isEndWithDot;
            }
            );

            log($"elementList.Count: {elementList.Count}");
            if (elementList.Count > 0)
            {
                foreach (var el in elementList)
                {
                    log($"elementList.item: {el}");
                }
                UIElement sysIndicatorParet = elementList.First();
                log($"sysIndicatorParet: {sysIndicatorParet}");
                if (sysIndicatorParet == null) return null;

                UIElement sysIndicator = sysIndicatorParet.firstChild;
                log($"sysIndicator: {sysIndicator}");
                if (sysIndicator == null) return null;

                systemLanguageIndicator.uiElement = sysIndicator;
                return sysIndicator;
            }
            return null;
        }

        /// <summary>
        /// Returns a result with labelText set on success and null when the automation route finds
        /// nothing. On an exception it returns the partly filled result, whose labelText may be
        /// null, so callers need to check labelText as well as null.
        /// </summary>
        public static SystemLanguageIndicatorInfo GetSystrayLanguageText()
        {
            log("GetSystrayLanguageText");

            SystemLanguageIndicatorInfo result = new SystemLanguageIndicatorInfo();
            try
            {
                String systemIndicatorText = "";
                if (systemLanguageIndicator.isTakeMethodOld)
                {
                    log("Используем старый метод");
                    systemIndicatorText = GetSystrayLanguageTextW10();
                    log("systemIndicatorText = " + systemIndicatorText);
                    if (!String.IsNullOrEmpty(systemIndicatorText))
                    {
                        result.labelText = systemIndicatorText;
                        return result;
                    }
                }

                // Reached only when the MSAA route gave an empty string. Clearing the flag sends
                // every later call straight to the automation route.
                systemLanguageIndicator.isTakeMethodOld = false;
                log("Используем новый метод");

                var indicator = GetSystrayLanguageIndicator();
                if (indicator == null) return null;
                // Locks the cached element instance, which all calls share, while its name and its
                // parent's name are read.
                lock (indicator)
                {
                    result.labelText = indicator?.name;
                    result.parentText = indicator?.parent.Current.Name;
                }
                log($"result = {result}");
                if (!String.IsNullOrEmpty(result.labelText))
                    return result;

                return null;
            }
            catch (Exception ex)
            {
                log($"Ошибка в GetSystrayLanguageText: " + ex.Message + " " + ex.StackTrace);
                return result;
            }
        }

        /// <summary>
        /// With no handle passed, it uses the tray indicator button found by
        /// GetSystrayLanguageIndicatorHandleW10. It asks for the window's accessible object with
        /// the interface ID below and reads the name of child 0, the object itself. Every failure
        /// returns "" instead of null, so the caller's IsNullOrEmpty check treats them the same.
        /// </summary>
        public static String GetSystrayLanguageTextW10(IntPtr indicatorButton = default)
        {
            const string IID_ISTAccessibleDispatch = "{618736E0-3C3D-11CF-810C-00AA00389B71}";

            log($"GetSystrayLanguageTextW10. indicatorButton = {indicatorButton}");
            if (indicatorButton == IntPtr.Zero)
            {
                indicatorButton = GetSystrayLanguageIndicatorHandleW10();
                log($"indicatorButton = {indicatorButton}");
            }

            if (indicatorButton == IntPtr.Zero)
            {
                log("Кнопка индикатора не найдена старым способом");
                return "";
            }

            Guid accIID = new Guid(IID_ISTAccessibleDispatch);
            object accObject = null;

            int retVal = NativeMethods.AccessibleObjectFromWindow(indicatorButton, (uint)NativeConstants.OBJID.WINDOW, ref accIID, ref accObject);

            log($"AccessibleObjectFromWindow retVal = {retVal}");
            // retVal is only logged. If the call leaves accObject null, the cast gives null, the
            // ?. below yields null and the method returns "".
            var accessible = ((IAccessible)accObject);

            log($"accessible = {accessible}");

            string result = accessible?.get_accName(0);
            log("result = " + result);

            if (result == null)
            {
                log("Не смогли считать название раскладки");
                return "";
            }
            return result;
        }

        // Windows 10: Shell_TrayWnd -> TrayNotifyWnd -> TrayInputIndicatorWClass -> Button -> InputIndicatorButton 
        // Windows 10 v. 22.05: Shell_TrayWnd -> TrayNotifyWnd -> TrayInputIndicatorWClass -> InputIndicatorButton 
        public static IntPtr GetSystrayLanguageIndicatorHandleW10()
        {
            log("GetSystrayLanguageIndicatorHandleInWindows10");
            // Only a non-zero cached handle is reused, so a failed lookup is retried on the next
            // call.
            if (systemLanguageIndicator.windowHandleW10 != IntPtr.Zero) {
                log($"Вернули из кэша: {systemLanguageIndicator.windowHandleW10}");
                return systemLanguageIndicator.windowHandleW10;
            }


            IntPtr indicatorHandle = IntPtr.Zero;
            try
            {
                String parent4ClassName = "Shell_TrayWnd",
                    parent3ClassName = "TrayNotifyWnd",
                    parent2ClassName = "TrayInputIndicatorWClass",
                    parent1ClassName = "Button",
                    indicatorClassName = "InputIndicatorButton";

                IntPtr parent4Handle = NativeMethods.FindWindowEx(IntPtr.Zero, IntPtr.Zero, parent4ClassName, "");
                IntPtr parent3Handle = NativeMethods.FindWindowEx(parent4Handle, IntPtr.Zero, parent3ClassName, "");

                // Only the first TrayInputIndicatorWClass child found is used.
                List<IntPtr> parent2List = NativeMethods.GetChildWindowsByClass(parent3Handle, parent2ClassName);

                if (parent2List.Count > 0)
                {
                    log("parent3List.Count > 0");
                    IntPtr parent2Handle = parent2List[0];

                    List<IntPtr> parent1List = NativeMethods.GetChildWindowsByClass(parent2Handle, parent1ClassName);
                    // Matches the two layouts described above: when a Button child exists it is
                    // returned as the indicator; otherwise InputIndicatorButton is looked up
                    // directly under the indicator class window.
                    if (parent1List.Count == 0)
                    {

                        indicatorHandle = NativeMethods.FindWindowEx(parent2Handle, IntPtr.Zero, indicatorClassName, "");
                    }
                    else
                    {
                        indicatorHandle = parent1List[0];
                    }
                }
                // A zero result is also stored, but the check at the top ignores zero, so it does
                // not stick.
                systemLanguageIndicator.windowHandleW10 = indicatorHandle;
                log($"Дошли до конца windowHandleW10: {systemLanguageIndicator.windowHandleW10}");
                return indicatorHandle;
            }
            catch (Exception ex)
            {
                // Returns zero without touching the cache.
                log($"Ошибка при поиске стандартного индикатора в систрее (старый метод): " + ex.Message + " " + indicatorHandle.ToString());
                return IntPtr.Zero;
            }


        }

        #region DevFeature
        /// <summary>
        /// Runs on the thread pool and writes the program and OS versions, the full window tree
        /// from the desktop and the full automation tree from the root to fileName, one line per
        /// node.
        /// </summary>
        internal static async Task saveTreeListToFile(string fileName)
        {
            log("saveTreeListToFile. fileName: " + fileName);
            await Task.Run(() =>
            {
                List<string> text = new List<string>();
                text.Add("Версия программы: " + MainForm.getVersion());
                text.Add("Версия виндовс: " + MainForm.getOSVersion());
                ISet<Window> windowList = BuildWindowTree();
                List<UIElement> UIList = BuildUIElementTree();

                log($"windowList.Count: {windowList.Count}");
                log($"UIList.Count: {UIList.Count}");

                text.Add("\n\nДерево окон:");
                foreach (Window window in windowList)
                {
                    // Each window line pairs its info text with its accessibility info for the
                    // OBJID.WINDOW object.
                    text.Add(window.info + " | " + window.getAccessibilityInfo(NativeConstants.OBJID.WINDOW));
                }
                text.Add("\n\nДерево элементов UI:");
                foreach (UIElement element in UIList)
                {
                    // A null info becomes an empty string, so each automation element still yields
                    // one line.
                    text.Add(element.info ?? "");
                }
                FileHelper.saveListToFile(text, fileName);
                log("Законичили запись дерева в файл");

            });

        }

        #endregion
    }
}
