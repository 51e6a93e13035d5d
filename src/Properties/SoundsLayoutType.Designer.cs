namespace LayoutIndicator.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан пакетом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SoundsLayoutType {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SoundsLayoutType() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LayoutIndicator.Properties.SoundsLayoutType", typeof(SoundsLayoutType).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Bulk {
            get {
                return ResourceManager.GetStream("Bulk", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Click {
            get {
                return ResourceManager.GetStream("Click", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Ding {
            get {
                return ResourceManager.GetStream("Ding", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream iPhone_type {
            get {
                return ResourceManager.GetStream("iPhone_type", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Took_1 {
            get {
                return ResourceManager.GetStream("Took_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Took_2 {
            get {
                return ResourceManager.GetStream("Took_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Typewriter_1 {
            get {
                return ResourceManager.GetStream("Typewriter_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Typewriter_2 {
            get {
                return ResourceManager.GetStream("Typewriter_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Typewriter_3 {
            get {
                return ResourceManager.GetStream("Typewriter_3", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Typewriter_4 {
            get {
                return ResourceManager.GetStream("Typewriter_4", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Typewriter_5 {
            get {
                return ResourceManager.GetStream("Typewriter_5", resourceCulture);
            }
        }
    }
}
