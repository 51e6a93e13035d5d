using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;
using LayoutIndicator.werwer;
using MessageBox = System.Windows.Forms.MessageBox;
using static LayoutIndicator.App_Code.Forms.MainForm;
using System.Threading.Tasks;

namespace LayoutIndicator.Helpers
{
    public class SystrayWindowsIndicator
    {
        /// <summary>
        /// A snapshot of one automation element's name, class and control type. Nodes are searched
        /// by TraverseTree and dumped to JSON by TreeToFile. The live Element is excluded from
        /// JSON.
        /// </summary>
        public class ElementNode
        {
            public string Name { get; set; }
            public string ClassName { get; set; }
            public string ControlType { get; set; }
            public Dictionary<string, string> Properties { get; set; }
            [JsonIgnore]
            public AutomationElement Element { get; set; }

            /// <summary>
            /// Children exposes null for an empty list, so the JSON options that skip nulls omit
            /// empty child arrays.
            /// </summary>
            private List<ElementNode> _children = new List<ElementNode>();

            /// <summary>
            /// дочерние элементы, null если их нет
            /// </summary>
            public List<ElementNode> Children => _children.Count > 0 ? _children : null;

            /// <summary>
            /// метод для добавления дочернего элемента
            /// </summary>
            public void AddChild(ElementNode child)
            {
                // Because Children is null whenever the list is empty, this only swaps one empty
                // list for another; the child is always appended to _children.
                if (Children == null)
                {
                    // при создании, если каждый раз создавать объект и удалять серелизация наполняется нулами
                    _children = new List<ElementNode>();
                }
                _children.Add(child);
            }
        }
        static readonly Action<string> Log = (text) =>
        {
            MainForm.Log(text, nameof(SystrayWindowsIndicator));
        };
        /// <summary>
        /// This is reset to false at the start of each SystemIndicator read and set to true only
        /// after a live indicator is found.
        /// </summary>
        public static bool IsAutomationElementFound { get; set; } = false;
        private static AutomationElement _firstTaskbarRoot = null;

        private static bool _isFoundByW10LangName = false;
        private static bool _isFoundByLayoutName = false;

        /// <summary>
        /// Guards against re-entry while the modal warning is open, because MessageBox.Show keeps
        /// pumping messages.
        /// </summary>
        private static bool _isWarningInProcess = false;
        private static InputLanguage lastFoundedLayout;
        private static AutomationElement _systemIndicator = null;
        private static ElementNode _taskbarElementTree;
        private static List<AutomationElement> _taskbarChildren = null;

        /// <summary>
        /// Caches localized names per culture. A null from the reflection lookup is cached too, and
        /// TryGetValue then returns that null without retrying.
        /// </summary>
        private static Dictionary<CultureInfo, string> _langNameW10List = new Dictionary<CultureInfo, string>();
        /// <summary>
        /// Таскбар с указанным заголовком, если нет, то с наибольшей площадью
        /// </summary>
        private static AutomationElement FirstTaskbarRoot
        {
            get
            {
                // The cached root is reused only while it still answers property reads; otherwise
                // it is looked up again from the first taskbar handle.
                if (_firstTaskbarRoot == null || !IsElementAlive(_firstTaskbarRoot))
                {
                    _firstTaskbarRoot = AutomationElement.FromHandle(TaskbarCollection.First().Handle);

                    if (!IsElementAlive(_firstTaskbarRoot))
                    {
                        throw new Exception($"Не найден AutomationElement первого таскбара по хэндлу: " +
                            $"{TaskbarCollection.First().Handle}");
                    }
                }

                Log($"_firstTaskbarRoot: {_firstTaskbarRoot}");


                return _firstTaskbarRoot;
            }
        }
        public static AutomationElement SystemIndicator
        {
            get
            {
                IsAutomationElementFound = false;

                // The indicator is searched afresh on every read, so a rebuilt taskbar is picked
                // up; nothing from an earlier search is reused.
                _systemIndicator = FindSystemIndicatorByLayouts();

                if (_systemIndicator == null || !IsElementAlive(_systemIndicator))
                {
                    throw new Exception($"Не найден AutomationElement системного индикатора _systemIndicator: " +
                        $"{_systemIndicator}");
                }
                IsAutomationElementFound = true;
                Log($"Получили системный индикатор. _systemIndicator: {_systemIndicator}");
                return _systemIndicator;
            }
        }

        /// <summary>
        /// Строим дерево элементов с рекурсией и ограничением глубины
        /// </summary>
        private static ElementNode BuildElementTree(AutomationElement element, int depth = 0, int maxDepth = 5)
        {
            // Name is read before Element is assigned. If reading Name throws, Element stays null,
            // and a match on this node yields null from TraverseTree.
            var node = new ElementNode();
            try
            {
                node.Name = element.Current.Name;
                node.Element = element;
                node.ClassName = element.Current.ClassName;
                node.ControlType = element.Current.ControlType.ProgrammaticName;
            }
            catch
            {
                node.Name = "<inaccessible>";
            }

            // With maxDepth 2, as TaskbarElementTree passes, nodes at depths 0, 1 and 2 are kept
            // and depth-2 nodes get no children.
            if (depth >= maxDepth)
                return node;

            try
            {
                // Unlike ChildrenList, this FindAll has no timeout; any failure just leaves the
                // node without children.
                var children = element.FindAll(TreeScope.Children, Condition.TrueCondition);
                foreach (AutomationElement child in children)
                {
                    // don't enter child elements of other processes
                    if (child.Current.ProcessId == element.Current.ProcessId)
                        node.AddChild(BuildElementTree(child, depth + 1, maxDepth));
                }
            }
            catch
            {
                // ignore inaccessible elements
            }
            return node;
        }

        /// <summary>
        /// ВременныйМетодПолучениеЛокализованногоИмениЯзыка. Однако работает ...
        /// если метод альтернатив m_cultureData нет перестанет работать 
        /// </summary>
        private static string GetLocalizedLanguageName(CultureInfo culture)
        {
            // Проверяем, есть ли культура в _langNameList
            if (_langNameW10List.TryGetValue(culture, out string localizedName))
            {
                return localizedName;
            }

            // Reads the non-public m_cultureData field and its SLOCALIZEDLANGUAGE property by
            // reflection. If either is absent, null is returned. When the field or its value is
            // missing, the null is not cached, so the lookup is retried on the next call.
            var cultureData = typeof(CultureInfo).GetField("m_cultureData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (cultureData == null) return null;

            var data = cultureData.GetValue(culture);
            if (data == null) return null;

            var prop = data.GetType().GetProperty("SLOCALIZEDLANGUAGE", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var localized = prop?.GetValue(data) as string;

            // Сохраняем культуру в _langNameList
            _langNameW10List[culture] = localized;

            return localized;
        }

        public static ElementNode TaskbarElementTree
        {
            get
            {
                // Only the first cached element is probed for liveness before the list is reused.
                if (_taskbarChildren == null || !IsElementAlive(_taskbarChildren[0]))
                    _taskbarChildren = ChildrenList(FirstTaskbarRoot, 0);

                Log($"FindSystemIndicator. taskbarChildren.count: {_taskbarChildren?.Count}");
                // This covers both a null list and an empty one.
                if (!(_taskbarChildren?.Count > 0))
                {
                    throw new Exception("Список элементов таскбара пуст");
                }


                // Строим дерево
                var rootNode = new ElementNode { Name = "taskbar subtree" };
                // The tree is rebuilt on every read, so node names reflect the indicator text at
                // that moment.
                foreach (var c in _taskbarChildren)
                {
                    rootNode.AddChild(BuildElementTree(c, 0, 2));
                }

                _taskbarElementTree = rootNode;
                return _taskbarElementTree;
            }
        }
        private static AutomationElement FindSystemIndicatorByLayouts()
        {
            Log("Ищем AutomationElement системного индикатора виндовс");


            AutomationElement systemIndicator = null;

            ElementNode taskbarSubtree = TaskbarElementTree;
            var inputLanguages = SystemLanguage.List();

            // TraverseTree returns the first matching node in depth-first pre-order.
            systemIndicator = TraverseTree(taskbarSubtree, node =>
            {
                foreach (var lang in inputLanguages)
                {
                    // string.Contains("") is true, so an empty layout name would otherwise match
                    // the very first node; instead the whole search is aborted.
                    if (string.IsNullOrEmpty(lang.LayoutName)) throw new Exception("lang.LayoutName пустой");

                    // Substring matching is ordinal and case-sensitive.
                    if (node.Name?.Contains(lang.LayoutName) == true) return true;

                    var localizedName = GetLocalizedLanguageName(lang.Culture);
                    if (!string.IsNullOrEmpty(localizedName))
                        if (node.Name?.Contains(localizedName) == true) return true;

                }
                return false;
            });
            Log($"systemIndicator: {systemIndicator}");

            return systemIndicator;
        }
        ///// <summary>
        ///// Выводит сообщение с вопросом, не таскбар ли нам провтыкают
        ///// Сохраняет дерево таскбара для самодиагностики после поиска и если не сработала.
        ///// </summary>
        public static void ShowWarningAndSaveTree()
        {
            if (_isWarningInProcess) return;
            // The flag is cleared right after the dialog closes, so the guard covers only the
            // dialog and not the file dump.
            _isWarningInProcess = true;


            Log("ShowWarningAndSaveTree. Сохраняем дерево");

            MessageBox.Show(StringsResourceManager.GetString("systrayNotFound"),
                   StringsResourceManager.GetString("messageBoxWarningTitle"),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);

            _isWarningInProcess = false;
            try
            {
                // A failed dump is logged and swallowed, so the warning path itself never throws
                // from here.
                TreeToFile();
            }
            catch (Exception e)
            {
                Log("Ошибка при сохранении дерева таскбара. " + e.Message + "; " + e.StackTrace);
            }
        }

        #region методы без потени

        /// <summary>
        /// Найдёт элемент в дереве по условию из делегата
        /// </summary>
        private static AutomationElement TraverseTree(ElementNode node, Func<ElementNode, bool> condition)
        {
            // The root node built by TaskbarElementTree has no Element, so a match on it returns
            // null.
            if (condition(node))
                return node.Element;

            if (node.Children != null)
            {
                foreach (var child in node.Children)
                {
                    var result = TraverseTree(child, condition);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Безопасный вызов FindAll у AutomationElement с таймаутом.
        /// Возвращает null, если вызов не завершился в пределах таймаута или если элемент недоступен.
        /// </summary>
        private static AutomationElementCollection SafeFindAll(AutomationElement parent, TreeScope scope, Condition condition, int timeoutMs = 500)
        {
            // Выполняем FindAll на фоновом потоке, чтобы задать таймаут
            var task = Task.Run(() =>
            {
                // Any exception is turned into null here and replaced with an empty collection
                // below.
                try
                {
                    return parent.FindAll(scope, condition);
                }
                catch
                {
                    // Возвращаем пустой результат в случае исключения
                    return null;
                }
            });

            // On timeout the background FindAll keeps running on the pool thread and its result is
            // simply dropped.
            if (task.Wait(timeoutMs))
            {
                // FalseCondition with scope Element always yields an empty collection, so callers
                // can iterate without a null check.
                return task.Result ?? AutomationElement.RootElement.FindAll(TreeScope.Element, Condition.FalseCondition);
            }

            // Если не уложились в таймаут — возвращаем пустую коллекцию
            return AutomationElement.RootElement.FindAll(TreeScope.Element, Condition.FalseCondition);
        }

        private static List<AutomationElement> ChildrenList(AutomationElement root, int maxDepth)
        {
            var result = new List<AutomationElement>();

            try
            {
                // Очередь для обхода дерева в ширину
                var queue = new Queue<(AutomationElement element, int depth)>();
                // Breadth-first: the root is at depth 0, and children are queued with depth + 1
                // until maxDepth.
                queue.Enqueue((root, 0));

                while (queue.Count > 0)
                {
                    var (current, depth) = queue.Dequeue();

                    // Добавляем текущий элемент в результат
                    try
                    {
                        result.Add(current);
                    }
                    catch
                    {
                        // Пропускаем элемент, если нет доступа к его свойствам
                    }

                    // Ограничиваем глубину обхода
                    if (depth >= maxDepth)
                        continue;

                    // Безопасно получаем дочерние элементы с таймаутом
                    try
                    {
                        // Each node gets its own 500 ms limit, so a slow subtree is skipped rather
                        // than blocking the whole walk.
                        var children = SafeFindAll(current, TreeScope.Children, Condition.TrueCondition, timeoutMs: 500);
                        foreach (AutomationElement child in children)
                            queue.Enqueue((child, depth + 1));
                    }
                    catch
                    {
                        // Игнорируем недоступные дочерние узлы
                    }
                }
            }
            catch
            {
                // Управление для верхнего уровня: молча вернём частичный результат
            }

            return result;
        }

        public static bool IsElementAlive(AutomationElement element)
        {
            // Reading any Current property is used as a probe; a stale element throws, which maps
            // to false.
            try
            {
                // Любое обращение к свойству может бросить ElementNotAvailableException
                var _ = element.Current.ControlType; // или element.Current.Name
                return true;
            }
            catch (ElementNotAvailableException)
            {
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Turns the indicator's Name text into an index into SystemLanguage.List(). On any failure
        /// it switches the setting to non-tray mode and returns -1.
        /// </summary>
        public static int LayoutIndex
        {
            get
            {
                int result;
                try
                {
                    string indicatorText = "";
                    int offset = 0;
                    // Up to 5 reads are attempted, and each one re-runs the full taskbar search
                    // through SystemIndicator.
                    while (indicatorText.Length == 0 && offset < 5)
                    {
                        indicatorText = SingleThreadWorker.Run(() =>
                        {
                            return SystemIndicator.Current.Name;
                        });
                        offset++;
                        if (indicatorText.Length == 0)
                        {
                            Log($"Текст системного индикатора не считался, продолжаем пробовать, номер попытки: {offset}");
                        }
                    }

                    if (indicatorText.Length == 0)
                    {
                        throw new Exception("Не удалось считать текст системного индикатора «" + indicatorText + "»");
                    }

                    Log("LayoutIndex. indicatorText: " + indicatorText);
                    var langs = SystemLanguage.List();

                    (int maxLength, int index) foundedByName = (0, -1);
                    (int maxLength, int index) foundedByLocalized = (0, -1);

                    // The longest contained name wins. For example, with layouts "ABC" at 0 and
                    // "ABC Extended" at 1 and the text containing both, foundedByName ends as (12,
                    // 1).
                    for (int index = 0; index < langs.Count; index++)
                    {
                        var lang = langs[index];
                        if (indicatorText.Contains(lang.LayoutName) &&
                            lang.LayoutName.Length > foundedByName.maxLength)
                        {
                            foundedByName.maxLength = lang.LayoutName.Length;
                            foundedByName.index = index;
                        }

                        // что-то изменилось и по-русски теперь получается -  этоЙ
                        var localizedName = GetLocalizedLanguageName(lang.Culture);
                        if (localizedName != null && indicatorText.Contains(localizedName))
                        {
                            // The localized name is tracked separately and is used only when no
                            // layout name matched.
                            var localizedNameLength = localizedName?.Length;

                            if (localizedNameLength > foundedByLocalized.maxLength && localizedNameLength != null)
                            {
                                foundedByLocalized.maxLength = localizedName.Length;
                                foundedByLocalized.index = index;
                            }
                        }
                    }

                    // A match on a layout name takes priority over a longer localized match.
                    int finalIndex = foundedByName.index != -1
                        ? foundedByName.index
                        : foundedByLocalized.index;

                    if (finalIndex == -1)
                    {
                        throw new Exception("Не нашли раскладку по тексту индикатора «" + indicatorText + "»");
                    }

                    lastFoundedLayout = langs[finalIndex];


                    result = finalIndex;
                }
                catch (Exception e)
                {
                    Log("Ошибка при получении индекса раскладки по системному индикатору. " + e.Message + "; " + e.StackTrace);
                    // Disabling isByTrayIndicator here makes a failed read switch the application
                    // away from this method. An open SettingsForm persists and shows the change.
                    Settings.Default.isByTrayIndicator = false;
                    // cохраняем найденные изменения
                    Application.OpenForms.OfType<SettingsForm>().FirstOrDefault()?.SaveAndRefresh(true);
                    ShowWarningAndSaveTree();

                    // Callers receive -1 as the failure signal, after the warning and the tree
                    // dump.
                    result = -1;
                }

                return result;
            }
        }
        /// <summary>
        /// Сериализуем языки и целый таскбар в json файл
        /// </summary>
        public static void TreeToFile()
        {
            Log("TreeToFile");

            // Indentation and relaxed escaping keep non-ASCII names readable in the file, and null
            // Children or Properties are omitted.
            var options = new JsonSerializerOptions
            {
                WriteIndented = true,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
            };
            var inputLanguageNode = new ElementNode
            {
                Name = "Keyboard Layouts",
            };
            var inputLanguages = SystemLanguage.List();
            // The languages node is added to the same object cached in _taskbarElementTree; the
            // next TaskbarElementTree read replaces it with a fresh tree.
            ElementNode taskbarElementTree = TaskbarElementTree;

            foreach (var lang in inputLanguages)
            {
                CultureInfo ci = lang.Culture;

                // One node is written per input language, with the layout name and the localized
                // name that matching relies on, so a failed search can be compared against the
                // taskbar names.
                var tc = new ElementNode
                {
                    Name = $"[{ci.Name}] {ci.EnglishName}",
                    Properties = new Dictionary<string, string>
                    {
                        ["LayoutName"] = lang.LayoutName,
                        ["LocalizedName"] = GetLocalizedLanguageName(ci) ?? "(null)",
                        ["CultureName"] = ci.Name,           // es-AR
                        ["EnglishName"] = ci.EnglishName,    // Spanish (Argentina)
                        ["DisplayName"] = ci.DisplayName,    // локализованное, от текущей системы
                        ["LCID"] = ci.LCID.ToString("X4"),   // 2C0A
                    }
                };
                inputLanguageNode.AddChild(tc);
            }

            taskbarElementTree.AddChild(inputLanguageNode);


            string json = JsonSerializer.Serialize(taskbarElementTree, options);
            // The file is written to the process's current directory and overwrites any earlier
            // dump.
            File.WriteAllText(Path.Combine(Environment.CurrentDirectory,
                "taskbar_tree.json"), json, Encoding.UTF8);
            Log($"Файл дерева элементов таксбара и раскладок сохранён. {json.Length}");
        }
    }
}
