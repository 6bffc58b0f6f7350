namespace MelreRa.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MelreRa.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap _BS_info_color_24 {
            get {
                object obj = ResourceManager.GetObject("_BS_info_color_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _BS_info_grey_24 {
            get {
                object obj = ResourceManager.GetObject("_BS_info_grey_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap add_24 {
            get {
                object obj = ResourceManager.GetObject("add_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Настройки2_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Настройки2_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Объединить_проходки {
            get {
                object obj = ResourceManager.GetObject("BS_Объединить_проходки", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проходки_проверка_1 {
            get {
                object obj = ResourceManager.GetObject("BS_Проходки_проверка_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проходки_проверка_2 {
            get {
                object obj = ResourceManager.GetObject("BS_Проходки_проверка_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проходки_создать_вручную {
            get {
                object obj = ResourceManager.GetObject("BS_Проходки_создать_вручную", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap BS_Проходки_создать_пакетно {
            get {
                object obj = ResourceManager.GetObject("BS_Проходки_создать_пакетно", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap remove_24 {
            get {
                object obj = ResourceManager.GetObject("remove_24", resourceCulture);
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
        
        internal static global::System.Drawing.Bitmap Восстановить_вид_24 {
            get {
                object obj = ResourceManager.GetObject("Восстановить_вид_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Выбрать_элемент_24 {
            get {
                object obj = ResourceManager.GetObject("Выбрать_элемент_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Загрузить_семейства_проходок_24 {
            get {
                object obj = ResourceManager.GetObject("Загрузить_семейства_проходок_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Изолировать_элементы_24 {
            get {
                object obj = ResourceManager.GetObject("Изолировать_элементы_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Обновить_24 {
            get {
                object obj = ResourceManager.GetObject("Обновить_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Обновить_24BS {
            get {
                object obj = ResourceManager.GetObject("Обновить_24BS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Обновить_параметры_проходок_24 {
            get {
                object obj = ResourceManager.GetObject("Обновить_параметры_проходок_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Сборка взаимодействия с Excel: встраивается при сборке из ссылки на неё (MelreRa.csproj)
        /// </summary>
        internal static byte[] Microsoft_Office_Interop_Excel {
            get {
                using (global::System.IO.Stream s = typeof(Resources).Assembly.GetManifestResourceStream("MelreRa.Microsoft.Office.Interop.Excel.dll"))
                using (global::System.IO.MemoryStream m = new global::System.IO.MemoryStream()) {
                    s.CopyTo(m);
                    return m.ToArray();
                }
            }
        }
    }
}
