using System;

namespace LayoutIndicator.App_Code.Forms
{
    public class ColorFormCreateSettings
    {
        /// <summary>
        ///  Создаем форму для факового языкового индикатора (скрываемую фоном при аутлоке)
        /// </summary>
        public Boolean isShowAfterTaskbar { get; set; }
        
        /// <summary>
        /// Делаем надпись цветом с определенным текстом
        /// </summary>
        public Boolean isLabelForm { get; set; }

        /// <summary>
        /// Устанавливаем событие на нажатие по надписи чтобы открыть панель языков
        /// </summary>
        public Boolean isOnLabelClickEvent { get; set; }

        /// <summary>
        /// Делаем форму окном
        /// </summary>
        public Boolean isImageForm { get; set; }

        /// <summary>
        /// Делаем форму для каретки
        /// В нее добавляется еще кликабельность при нажатии + прозрачный фон
        /// </summary>
        public Boolean isCaretForm { get; set; }

        /// <summary>
        /// Делаем форму для мыши
        /// В нее добавляется еще кликабельность при нажатии + прозрачный фон
        /// </summary>
        public Boolean isMouseForm { get; set; }


        /// <summary>
        /// Сбрасывать ли установку активного окна в форму
        /// </summary>
        public Boolean isNoGetFocus { get; set; }

        /// <summary>
        /// Создаем внешнюю форму
        /// </summary>
        public IntPtr parent { get; set; } = IntPtr.Zero;

        public Boolean isTransparencyForClick { get; set; } = true;

        public Boolean isHideForAltTab { get; set; } = true;

        public Boolean isEnable { get; set; }
    }
}
