/*
 * Keeps the per-layout indicator colors and label texts from the application settings, three slots
 * of each, and the saved LayoutSettings records stored as XML strings. The constructor fills them
 * all, and loadFromSettings can be called again to re-read the settings. An index past the slots
 * does not throw: colors fall back to Silver, texts to an empty string, and a layout with no saved
 * record gets fresh defaults.
 */
using System.Drawing;
using Prop=LayoutIndicator.Properties;
using LayoutIndicator.App_Code.Forms;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace LayoutIndicator.App_Code.Helpers
{
    public class LayoutSettingsStorage
    {
        /// <summary>
        /// Slot 0 holds setting 1, and slot 2 holds setting 3.
        /// </summary>
        private Color[] primaryColorList;
        private Color[] flyBackgroundColorList;
        private Color[] flyLabelColorList;
        private string[] flyTextList;
        private List<LayoutSettings> layoutSettingsList;
        public static readonly Color defaultColor = Color.Silver;

        /// <summary>
        /// Static, so every instance logs under the same tag.
        /// </summary>
        public static Action<string> log = (string text) => MainForm.writeLog(text, "LayoutSettingsStorage");

        public LayoutSettingsStorage()
        {
            loadFromSettings();
        }

        public void loadFromSettings()
        {
            primaryColorList = new Color[]{
                Prop.Settings.Default.layoutColor1,
                Prop.Settings.Default.layoutColor2,
                Prop.Settings.Default.layoutColor3
            };
            flyBackgroundColorList = new Color[] {
                Prop.Settings.Default.MPFlyColor1,
                Prop.Settings.Default.MPFlyColor2,
                Prop.Settings.Default.MPFlyColor3
            };

            flyLabelColorList = new Color[] {
                Prop.Settings.Default.MPLabelColor1,
                Prop.Settings.Default.MPLabelColor2,
                Prop.Settings.Default.MPLabelColor3
            };
            flyTextList = new string[] {
                Prop.Settings.Default.MPLabelText1,
                Prop.Settings.Default.MPLabelText2,
                Prop.Settings.Default.MPLabelText3
            };

            var serializer = new XmlSerializer(typeof(LayoutSettings));
            // Each entry is deserialized as its own document. The list is assigned only after all
            // entries succeed, so bad XML keeps the previous list while the color and text arrays
            // are already replaced.
            layoutSettingsList = Prop.Settings.Default.layoutSettingsList.Cast<string>()
                .Select(xml => (LayoutSettings)serializer.Deserialize(new StringReader(xml))).ToList();
        }

        // настройки раскладки по индексу; у раскладки без сохраненных настроек - настройки по умолчанию
        public LayoutSettings getByIndex(uint index)
        {
            // If two records share a layoutIndex, the first one wins. The fallback is not stored,
            // so each call builds a new object.
            return layoutSettingsList.FirstOrDefault(item => item.layoutIndex == index)
                ?? new LayoutSettings((int)index, LayoutIndicator.Helpers.SystemLanguage.ByIndex(index)?.LayoutName ?? "");
        }

        public LayoutSettings GetByIndex(uint index) => getByIndex(index);

        public T getItemByIndex<T>(T[] list, uint index, T defaultValue)
        {
            // A negative int cast to uint becomes huge (-1 becomes 4294967295), so it also gets
            // the default.
            return index < list.Length ? list[index] : defaultValue;
        }

        public Color primaryColorByIndex(int index) => getItemByIndex(primaryColorList, (uint) index, defaultColor);
        public Color flyBackgroundColorByIndex(int index) => getItemByIndex(flyBackgroundColorList, (uint) index, defaultColor);
        public Color flyLabelColorByIndex(int index) => getItemByIndex(flyLabelColorList, (uint)index, defaultColor);
        public string flyTextByIndex(int index) => getItemByIndex(flyTextList, (uint)index, "");
    }
}
