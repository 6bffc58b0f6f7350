namespace TorteVan.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorteVan.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_add_32 {
            get {
                object obj = ResourceManager.GetObject("BS_add_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_info_color_241 {
            get {
                object obj = ResourceManager.GetObject("BS_info_color_241", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_info_grey_24 {
            get {
                object obj = ResourceManager.GetObject("BS_info_grey_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Выбрать_шахту_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Выбрать_шахту_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Добавить_отв_в_шахту_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Добавить_отв_в_шахту_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Записать_историю_в_параметр_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Записать_историю_в_параметр_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_История32 {
            get {
                object obj = ResourceManager.GetObject("BS_История32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Настройки32 {
            get {
                object obj = ResourceManager.GetObject("BS_Настройки32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проверка_отв_на_расстояния_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Проверка_отв_на_расстояния_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проходки_проверка_2 {
            get {
                object obj = ResourceManager.GetObject("BS_Проходки_проверка_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Удалить_историю_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Удалить_историю_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Удалить_отв_в_шахте_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Удалить_отв_в_шахте_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Удалить_шахту_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Удалить_шахту_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Фильтр_32_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Фильтр_32_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap YouTube {
            get {
                object obj = ResourceManager.GetObject("YouTube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap YouTube_Серый {
            get {
                object obj = ResourceManager.GetObject("YouTube_Серый", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
