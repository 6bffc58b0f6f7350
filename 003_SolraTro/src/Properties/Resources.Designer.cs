namespace SolraTro.Properties
{
    /// <summary>
    /// Картинки форм (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new global::System.Resources.ResourceManager("SolraTro.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap Get(string name) => (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);

        internal static global::System.Drawing.Bitmap BS_excel_download_color => Get("BS_excel_download_color");
        internal static global::System.Drawing.Bitmap BS_excel_download_grey => Get("BS_excel_download_grey");
        internal static global::System.Drawing.Bitmap BS_info_color_24 => Get("BS_info_color_24");
        internal static global::System.Drawing.Bitmap BS_info_grey_24 => Get("BS_info_grey_24");
        internal static global::System.Drawing.Bitmap BS_Проверка_параметров_Выгрузка_24 => Get("BS_Проверка_параметров_Выгрузка_24");
        internal static global::System.Drawing.Bitmap Save_24_Light => Get("Save_24_Light");
        internal static global::System.Drawing.Bitmap YouTube => Get("YouTube");
        internal static global::System.Drawing.Bitmap YouTube_Серый => Get("YouTube_Серый");
        internal static global::System.Drawing.Bitmap add_24 => Get("add_24");
        internal static global::System.Drawing.Bitmap arrow_down_24 => Get("arrow_down_24");
        internal static global::System.Drawing.Bitmap arrow_up_24 => Get("arrow_up_24");
        internal static global::System.Drawing.Bitmap copy_24 => Get("copy_24");
        internal static global::System.Drawing.Bitmap delete_basket_24 => Get("delete_basket_24");
        internal static global::System.Drawing.Bitmap edit_24 => Get("edit_24");
        internal static global::System.Drawing.Bitmap es_circle_32 => Get("es_circle_32");
        internal static global::System.Drawing.Bitmap gb_circle_32 => Get("gb_circle_32");
        internal static global::System.Drawing.Bitmap remove_24 => Get("remove_24");
        internal static global::System.Drawing.Bitmap ru_circle_32 => Get("ru_circle_32");
        internal static global::System.Drawing.Bitmap Выбрать_элементы_false_24 => Get("Выбрать_элементы_false_24");
        internal static global::System.Drawing.Bitmap Выбрать_элементы_true_24 => Get("Выбрать_элементы_true_24");
        internal static global::System.Drawing.Bitmap Выбрать_элементы_по_фильтру24 => Get("Выбрать_элементы_по_фильтру24");
    }
}
