using System.Drawing;
using System.IO;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.XPath;
using Timer = System.Windows.Forms.Timer;

namespace LayoutIndicator.App_Code.Helpers
{
    /// <summary>
    /// Idealy wrapping variables for every layout
    /// 
    /// Current implementation - use current layout index for getting layout settings values
    /// </summary>
    public class LayoutSettings
    {
        /// <summary>
        /// The parameterless constructor sets this to -1, which marks an instance not yet bound to
        /// a layout.
        /// </summary>
        public int layoutIndex { get; set; }

        /// <summary>
        /// russian...
        /// </summary>
        public string layoutName { get; set; }

        /// <summary>
        /// иконка и текст индикатора и домашняя раскладка
        /// </summary>
        [XmlIgnore]
        public Color primaryColor { get; set; }

        /// <summary>
        /// ничего не делает - только для сериализации - используйте primaryColor
        /// </summary>
        [XmlElement("primaryColor")]
        public string primaryColorHtml
        {
            // ToHtml writes a known colour's name (for example "Red") or "#RRGGBB", and FromHtml
            // reads both. Alpha is not written, so it is lost on a save and load round trip.
            get { return System.Drawing.ColorTranslator.ToHtml(primaryColor); }
            set { primaryColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// fr
        /// </summary>
        public string flagCode { get; set; }

        /// <summary>
        /// Использовать ли альтернативный цвет ярлыка индикатора
        /// </summary>
        public bool isUseAlternativeColor { get; set; }

        /// <summary>
        /// цвет выплывающей подсказки
        /// </summary>
        [XmlIgnore]
        public Color flyBackgroundColor { get; set; }

        /// <summary>
        /// ничего не делает - только для сериализации - используйте flyBackgroundColor
        /// </summary>
        [XmlElement("flyBackgroundColor")]
        public string flyBackgroundColorHtml
        {
            get { return System.Drawing.ColorTranslator.ToHtml(flyBackgroundColor); }
            set { flyBackgroundColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// цвет текста выплывающей подсказки
        /// </summary>
        [XmlIgnore]
        public Color flyTextColor { get; set; }

        /// <summary>
        /// ничего не делает - только для сериализации - используйте flyTextColor
        /// </summary>
        [XmlElement("flyTextColor")]
        public string flyTextColorHtml
        {
            get { return System.Drawing.ColorTranslator.ToHtml(flyTextColor); }
            set { flyTextColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Использовать ли альтернативный текст флая
        /// </summary>
        public bool isUseAlternativeText { get; set; }

        /// <summary>
        /// This defaults to true while switchCommand defaults to empty.
        /// </summary>
        public bool isCommandActive { get; set; }

        public string alternativeText { get; set; }

        /// <summary>
        /// pc volume 69
        /// </summary>
        public string switchCommand { get; set; }

        public bool isPlaySoundOnSwitch { get; set; }
        public bool isPlaySoundOnType { get; set; }

        /// <summary>
        /// Нужно ли отключить звук набора, когда
        /// </summary>
        public bool isOffSoundAfterTime { get; set; }
        public bool isOffSoundAfterType { get; set; }
        public bool isOnSoundAfterTime { get; set; }

        /// <summary>
        /// Ключ к коллекции звуков на свиче
        /// </summary>
        public string soundSwitchFileKey { get; set; }

        /// <summary>
        /// Ключ к коллекции звуков на наборе
        /// </summary>
        public string soundTypeFileKey { get; set; }

        /// <summary>
        /// Секунды, через которое выключается звук, если isOffSoundAfterTime
        /// </summary>
        public int soundOffSeconds { get; set; }

        /// <summary>
        /// Сколько знаков можно набрать, прежде чем выключить звук, если isOffSoundAfterType
        /// </summary>
        public int soundOffTypeCount { get; set; }

        /// <summary>
        /// Cекунды, через которые звук включается при отсутствии набора, если isOnSoundAfterTime
        /// </summary>
        public int soundOnSeconds { get; set; }

        public int switchVolume { get; set; }

        /// <summary>
        /// громкость громкость печати
        /// </summary>
        public int typeVolume { get; set; }

        /// <summary>
        /// XmlSerializer needs this constructor. Elements missing from the XML keep the defaults
        /// set here, because deserialization only overwrites elements that are present.
        /// </summary>
        public LayoutSettings() : this(-1, "") { }

        public LayoutSettings(int layoutIndex, string name)
        {
            this.layoutIndex = layoutIndex;
            this.layoutName = name;
            this.primaryColor = LayoutSettingsStorage.defaultColor;
            // This copies the value once at construction. Color is a struct, so later changes to
            // primaryColor do not reach flyBackgroundColor.
            flyBackgroundColor = primaryColor;
            this.flagCode = "";
            this.flyTextColor = Color.Black;
            this.isUseAlternativeColor = false;
            this.isUseAlternativeText = false;
            this.isCommandActive = true;
            this.switchCommand = "";
            this.isPlaySoundOnSwitch = false;
            this.isPlaySoundOnType = false;
            this.isOffSoundAfterTime = false;
            this.isOffSoundAfterType = false;
            this.isOnSoundAfterTime = false;
            this.soundSwitchFileKey = "";
            this.soundTypeFileKey = "";
            // This is five seconds, and the next line sets five typed characters. Both take effect
            // only when their isOff flag is set.
            this.soundOffSeconds = 5;
            this.soundOffTypeCount = 5;
            // 300 seconds is five minutes without typing before the sound is switched back on.
            this.soundOnSeconds = 300;
            // Both volumes start at 100.
            this.typeVolume = 100;
            this.switchVolume = 100;
        }

        /// <summary>
        /// Серилизация объекта в строку
        /// </summary>
        public string xml()
        {
            // This constructor overload reuses the generated serializer assembly, so creating it
            // on each call does not build a new assembly each time.
            XmlSerializer x = new XmlSerializer(typeof(LayoutSettings));

            using (var stringWriter = new StringWriter())
            {
                x.Serialize(stringWriter, this);
                // StringWriter is UTF-16, so the XML declaration in the result states
                // encoding="utf-16".
                return stringWriter.ToString();
            }
        }
    }
}
