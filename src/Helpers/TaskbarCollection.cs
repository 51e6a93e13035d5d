/*
 * Caches window wrappers for the primary taskbar and each secondary taskbar found by window class,
 * and hands them out in order or by index. The List property reloads the cache when it is empty or
 * when any window reports zero width or height. A reload that finds at least one secondary taskbar
 * notifies the main form so it can update its taskbar-linked forms. When a primary taskbar is
 * found, it is always first in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static LayoutIndicator.App_Code.Common.NativeConstants;
using static LayoutIndicator.App_Code.Common.NativeMethods;
using static LayoutIndicator.App_Code.Forms.MainForm;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator.Helpers
{
    public static class TaskbarCollection
    {
        private static readonly Action<string> Log = (text) => MainForm.Log(text, typeof(TaskbarCollection).Name);

        private static List<Window> _list = null;
        private static List<Window> List
        {
            get
            {
                if (_list == null || _list.Count == 0 || !IsValid())
                {
                    LoadList();
                }
                return _list;
            }
        }
        internal static IntPtr FindWindowByClass(String className, IntPtr pointer = default(IntPtr))
        {
            // A zero parent searches top-level windows. Passing the previous handle continues the
            // search after that window.
            return FindWindowEx(IntPtr.Zero, pointer, className, "");
        }
        private static void LoadList()
        {
            var classOfSecondaryTaskbar = TASKBAR_CLASSES[1];
            _list = new List<Window>();
            var pointer = FindWindowByClass(TASKBAR_CLASSES[0]);
            // Without a primary taskbar, the list stays empty and the main form is not notified.
            if (pointer == IntPtr.Zero) return;
            void AddHandle(IntPtr handle)
            {
                if (handle == IntPtr.Zero) { return; }
                _list.Add(new Window(handle));
            }
            AddHandle(pointer);
            pointer = FindWindowByClass(classOfSecondaryTaskbar);
            if (pointer == IntPtr.Zero) { return; }
            AddHandle(pointer);

            // Each search starts after the last handle found. The final search returns zero, which
            // AddHandle ignores and which ends the loop.
            while (pointer != IntPtr.Zero)
            {
                pointer = FindWindowByClass(classOfSecondaryTaskbar, pointer);
                AddHandle(pointer);
            }
            mainForm()?.UpdateTaskbarLinkedFormList();
        }

        /// <summary>
        /// Returns true for an empty list.
        /// </summary>
        public static bool IsValid()
        {
            return _list.All(t => {
                var size = t.Size;
                return size.Width > 0 && size.Height > 0;
            });
        }
        
        public static Window First()
        {
            return List.First();
        }

        public static int Count()
        {
            return List.Count;
        }

        public static void Map(Action<Window> action)
        {
            foreach (var item in List)
            {
                action(item);
            }
        }

        /// <summary>
        /// On a miss, the cache is reloaded once before the method gives up with an exception.
        /// </summary>
        public static Window ByIndex(int index)
        {
            if (IsValidIndex(index))
            {
                return List[index];
            }
            LoadList();
            if (IsValidIndex(index))
            {
                return List[index];
            }
            Log($"Не удалось найти панель задач с индексом: {index}");
            throw new Exception($"Could not find the taskbar with the index {index}");
        }

        public static bool IsValidIndex(int index)
        {
            return index >= 0 && index < Count();
        }
    }
}
