namespace BIMInstall.Properties {
    using System;

    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BIMInstall.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap es_circle_32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("es_circle_32", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap gb_circle_32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gb_circle_32", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap logo_без_слогана_для_установочника {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo_без_слогана_для_установочника", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ru_circle_32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ru_circle_32", resourceCulture))); }
        }
    }
}
