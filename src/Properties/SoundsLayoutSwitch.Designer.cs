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
    internal class SoundsLayoutSwitch {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SoundsLayoutSwitch() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LayoutIndicator.Properties.SoundsLayoutSwitch", typeof(SoundsLayoutSwitch).Assembly);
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
        
        internal static System.IO.UnmanagedMemoryStream Bell {
            get {
                return ResourceManager.GetStream("Bell", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Bird_1 {
            get {
                return ResourceManager.GetStream("Bird_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Bird_2 {
            get {
                return ResourceManager.GetStream("Bird_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Bird_3 {
            get {
                return ResourceManager.GetStream("Bird_3", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Bird_4 {
            get {
                return ResourceManager.GetStream("Bird_4", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Camera_click {
            get {
                return ResourceManager.GetStream("Camera_click", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Cat {
            get {
                return ResourceManager.GetStream("Cat", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Ding_dong {
            get {
                return ResourceManager.GetStream("Ding_dong", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Dog {
            get {
                return ResourceManager.GetStream("Dog", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Duck {
            get {
                return ResourceManager.GetStream("Duck", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream iPhone {
            get {
                return ResourceManager.GetStream("iPhone", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Laser_1 {
            get {
                return ResourceManager.GetStream("Laser_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Laser_2 {
            get {
                return ResourceManager.GetStream("Laser_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Loon {
            get {
                return ResourceManager.GetStream("Loon", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Noize_1 {
            get {
                return ResourceManager.GetStream("Noize_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Noize_2 {
            get {
                return ResourceManager.GetStream("Noize_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Owl {
            get {
                return ResourceManager.GetStream("Owl", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Pig_1 {
            get {
                return ResourceManager.GetStream("Pig_1", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Pig_2 {
            get {
                return ResourceManager.GetStream("Pig_2", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Sheep {
            get {
                return ResourceManager.GetStream("Sheep", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream Tone {
            get {
                return ResourceManager.GetStream("Tone", resourceCulture);
            }
        }
    }
}
