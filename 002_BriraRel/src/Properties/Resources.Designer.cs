namespace BriraRel.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией (изображения форм BriraRel)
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
                    resourceMan = new global::System.Resources.ResourceManager("BriraRel.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap BS_info_color_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BS_info_color_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap BS_info_grey_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BS_info_grey_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap BS_Настройки32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BS_Настройки32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Save_24_Light {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Save_24_Light", resourceCulture)));
            }
        }


        internal static global::System.Drawing.Bitmap YouTube {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("YouTube", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap YouTube_Серый {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("YouTube_Серый", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap delete_basket_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete_basket_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap es_circle_32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("es_circle_32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap gb_circle_32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gb_circle_32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap ru_circle_32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ru_circle_32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Обновить_жб_перемычку_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Обновить_жб_перемычку_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Обновить_массу_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Обновить_массу_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Обновить_мет_перемычку_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Обновить_мет_перемычку_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Очистить_все_элементы_списка_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Очистить_все_элементы_списка_24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Очистить_элемент_списка_24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Очистить_элемент_списка_24", resourceCulture)));
            }
        }
    }
}
