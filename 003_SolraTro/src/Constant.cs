using Autodesk.Revit.UI;

namespace SolraTro
{
    // запрашиваемая операция
    public enum RequestElementsBp
    {
        selectElements,     // выделить в модели выбранные элементы
        isolateElements,    // изолировать элементы на активном виде
        hideElements,       // скрыть в модели выбранные элементы
        returnElements  // восстановить вид до работы плагина
    }

    /// <summary>
    /// Тип строки фильтра.
    /// </summary>
    public enum TypeRowFilter
    {
        filterAnd,
        filterOr,
        condition,
        elementModel,
        elementAnnotation
    }

    /// <summary>
    /// Константы проекта.
    /// </summary>
    static class Constant
    {
        /// <summary>
        /// Имя папки с данными.
        /// </summary>
        public const string DorriTiaSubDir = "DorriTia";

        /// <summary>
        /// Имя файла лицензии.
        /// </summary>
        public const string LocLic_FLicName = "RlocLic.lic";
        public const string InetLic_FLicName = "RinetLic.lic";
        /// <summary>
        /// Registry subkey path without a hive; the hive is chosen where the key is opened.
        /// </summary>
        public const string InetLic_HKey = @"Software\Microsoft\Shared";
        /// <summary>
        /// Holds an unexpanded %AppData% variable, so it must go through
        /// Environment.ExpandEnvironmentVariables before any file call.
        /// </summary>
        public const string InetLic_DorriTiaLicSubDir = @"%AppData%\DorriTia\Lic\";

        /// <summary>
        /// Имя модуля в системе проверки лицензий.
        /// </summary>
        public const string ModuleName = "DorriTia_Bim";

        /// <summary>
        /// Имя модуля в системе проверки лицензий. Русская версия.
        /// </summary>
        public const string ModuleNameRu = "BIM";

        public const string ModuleNameStat = "5.BIM";

        /// <summary>
        /// Имя файла лицензии.
        /// </summary>
        public const string LicWorker_FLicName = "RevitLicBim.lic";

        /// <summary>
        ///  Временное имя файла лицензии, 
        /// метку защиты и антиоскома в имени файла
        /// пользовательских параметров.
        /// </summary>
        public const string LicWorker_FTempLicName = "gendataBim";
        public const string LicWorker_FCheckLicName = "cdataBim";
        public const string LicWorker_HParam = "OfficeBalancedUIBim";


        /// <summary>
        /// Антиоcком
        /// </summary>
        public const string DataDE_sModN2 = "LICENSE_KEY_PLACEHOLDER";

        /// <summary>
        /// Счетчик версии
        /// </summary>
        public const string versionRevit = "2024";
    }
}
