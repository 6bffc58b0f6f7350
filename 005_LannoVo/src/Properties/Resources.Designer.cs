namespace LannoVo.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LannoVo.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Drawing.Bitmap add_copy_r_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("add_copy_r_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap add_copy_sequence_r_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("add_copy_sequence_r_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap app {
            get {
                object obj = ResourceManager.GetObject("app", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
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
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_arrow_left_16_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_arrow_left_16_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_arrow_right_16_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_arrow_right_16_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Buy {
            get {
                object obj = ResourceManager.GetObject("BS_Buy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_done_all_20 {
            get {
                object obj = ResourceManager.GetObject("BS_done_all_20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_excel_download_color {
            get {
                object obj = ResourceManager.GetObject("BS_excel_download_color", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_excel_download_grey {
            get {
                object obj = ResourceManager.GetObject("BS_excel_download_grey", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_excel_upload_24 {
            get {
                object obj = ResourceManager.GetObject("BS_excel_upload_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_excel_upload_241 {
            get {
                object obj = ResourceManager.GetObject("BS_excel_upload_241", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Excel32 {
            get {
                object obj = ResourceManager.GetObject("BS_Excel32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Excel321 {
            get {
                object obj = ResourceManager.GetObject("BS_Excel321", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_info_color_24 {
            get {
                object obj = ResourceManager.GetObject("BS_info_color_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_info_grey_24 {
            get {
                object obj = ResourceManager.GetObject("BS_info_grey_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_List {
            get {
                object obj = ResourceManager.GetObject("BS_List", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_list_remove_32 {
            get {
                object obj = ResourceManager.GetObject("BS_list_remove_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_refresh_32 {
            get {
                object obj = ResourceManager.GetObject("BS_refresh_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_refresh_321 {
            get {
                object obj = ResourceManager.GetObject("BS_refresh_321", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_save_32 {
            get {
                object obj = ResourceManager.GetObject("BS_save_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Telegram {
            get {
                object obj = ResourceManager.GetObject("BS_Telegram", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Youtube {
            get {
                object obj = ResourceManager.GetObject("BS_Youtube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Восстановить_вид_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Восстановить вид_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Выбор {
            get {
                object obj = ResourceManager.GetObject("BS_Выбор", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Выбор1 {
            get {
                object obj = ResourceManager.GetObject("BS_Выбор1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Выбрать_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Выбрать_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Закрепить_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Закрепить_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Изолировать_элементы_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Изолировать элементы_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Инструкция {
            get {
                object obj = ResourceManager.GetObject("BS_Инструкция", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_История_24 {
            get {
                object obj = ResourceManager.GetObject("BS_История_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_комментарий_24 {
            get {
                object obj = ResourceManager.GetObject("BS_комментарий_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Настройки_24 {
            get {
                object obj = ResourceManager.GetObject("BS_Настройки_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Настройки32 {
            get {
                object obj = ResourceManager.GetObject("BS_Настройки32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Обновить {
            get {
                object obj = ResourceManager.GetObject("BS_Обновить", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Обновить_16_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Обновить_16_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Обновить_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Обновить_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Остановить_мониторинг {
            get {
                object obj = ResourceManager.GetObject("BS_Остановить мониторинг", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Ответственный_24 {
            get {
                object obj = ResourceManager.GetObject("BS_Ответственный_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Отказать32 {
            get {
                object obj = ResourceManager.GetObject("BS_Отказать32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Открепить_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Открепить_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Открепить_96dpi1 {
            get {
                object obj = ResourceManager.GetObject("BS_Открепить_96dpi1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Принять_изменения {
            get {
                object obj = ResourceManager.GetObject("BS_Принять изменения", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Сварка_шов_высота_16 {
            get {
                object obj = ResourceManager.GetObject("BS_Сварка шов_высота_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Сварка_шов_длина_16 {
            get {
                object obj = ResourceManager.GetObject("BS_Сварка шов_длина_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Сварка_шов_шаг_16 {
            get {
                object obj = ResourceManager.GetObject("BS_Сварка шов_шаг_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Скрыть_элементы_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("BS_Скрыть элементы_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Согласовать104 {
            get {
                object obj = ResourceManager.GetObject("BS_Согласовать104", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Согласовать32 {
            get {
                object obj = ResourceManager.GetObject("BS_Согласовать32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Сохранить {
            get {
                object obj = ResourceManager.GetObject("BS_Сохранить", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Статистика_24 {
            get {
                object obj = ResourceManager.GetObject("BS_Статистика_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Удалить {
            get {
                object obj = ResourceManager.GetObject("BS_Удалить", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_С_Зав_вид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_С_Зав_вид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_С_Зав_невид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_С_Зав_невид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_С_Монт_вид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_С_Монт_вид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_С_Монт_невид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_С_Монт_невид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_Т_Зав_вид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_Т_Зав_вид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_Т_Зав_невид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_Т_Зав_невид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_Т_Монт_вид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_Т_Монт_вид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_Т_Монт_невид_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_Т_Монт_невид_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_точка_90_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_точка 90_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BS_Шов_точка_не_90_32 {
            get {
                object obj = ResourceManager.GetObject("BS_Шов_точка не 90_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap copy_r_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("copy_r_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap delete_24_96dpi {
            get {
                object obj = ResourceManager.GetObject("delete_24_96dpi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap es_circle_32 {
            get {
                object obj = ResourceManager.GetObject("es_circle_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap gb_circle_32 {
            get {
                object obj = ResourceManager.GetObject("gb_circle_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Byte[].
        /// </summary>
        internal static byte[] HtmlAgilityPack {
            get {
                object obj = ResourceManager.GetObject("HtmlAgilityPack", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Byte[].
        /// </summary>
        internal static byte[] Microsoft_Data_SqlClient {
            get {
                object obj = ResourceManager.GetObject("Microsoft.Data.SqlClient", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Byte[].
        /// </summary>
        internal static byte[] Microsoft_Office_Interop_Excel {
            get {
                object obj = ResourceManager.GetObject("Microsoft.Office.Interop.Excel", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Byte[].
        /// </summary>
        internal static byte[] Microsoft_Office_Interop_Word {
            get {
                object obj = ResourceManager.GetObject("Microsoft.Office.Interop.Word", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Byte[].
        /// </summary>
        internal static byte[] netDxf {
            get {
                object obj = ResourceManager.GetObject("netDxf", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ru_circle_32 {
            get {
                object obj = ResourceManager.GetObject("ru_circle_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap smart {
            get {
                object obj = ResourceManager.GetObject("smart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap VK_Logo {
            get {
                object obj = ResourceManager.GetObject("VK_Logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap YouTube {
            get {
                object obj = ResourceManager.GetObject("YouTube", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap YouTube_Серый {
            get {
                object obj = ResourceManager.GetObject("YouTube_Серый", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Обновить_масштаб_сварки_32 {
            get {
                object obj = ResourceManager.GetObject("Обновить масштаб сварки_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
