namespace LannoVo
{
    /// <summary>
    /// No member has an explicit value, so each number follows declaration order. Inserting a
    /// member renumbers every later one.
    /// </summary>
    public enum Cond
    {
        Equals,
        NotEquals,
        Contains,
        NotContains,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        HasValue,
        NoValue,
        StartsWith,
        NotStartsWith,
        EndsWith,
        NotEndsWith
    }
}

namespace Torrefen
{
    static class Constant
    {

        /// <summary>
        /// Bare folder name. InetLic_DorriTiaLicSubDir below holds an unexpanded %AppData% token and
        /// needs Environment.ExpandEnvironmentVariables before use as a path.
        /// </summary>
        public const string DorriTiaSubDir = "DorriTia";


        /// <summary>
        /// Локальная лицензия Revit
        /// </summary>
        public const string LocLic_FLicName = "RlocLic.lic";


        /// <summary>
        /// Интернет - лицензия Revit
        /// </summary>
        public const string InetLic_FLicName = "RinetLic.lic";


        /// <summary>
        /// Суб-директория к которой добавляется заданный имярег пользователя
        /// </summary>
        public const string InetLic_HKey = @"Software\Microsoft\Shared";


        /// <summary>
        /// Полный путь к суб-директории для лицензии узера
        /// </summary>
        public const string InetLic_DorriTiaLicSubDir = @"%AppData%\DorriTia\Lic\";

        /// <summary>
        /// Константа с именем модуля, чтобы позже не искать и не ошибиться
        /// </summary>
        public const string ModuleName = "LannoVo";
        public const string ModuleNameRu = "Общие";
        public const string ModuleNameStat = "1.Общие";
        public const string LicWorker_FLicName = "RevitLicCommon.lic";
        public const string LicWorker_FTempLicName = "gendataCommon";
        public const string LicWorker_FCheckLicName = "cdataCommon";
        public const string LicWorker_HParam = "OfficeBalancedUI";
        public const string DataDE_sModN2 = "<DATA_KEY_PLACEHOLDER>";


        public const string versionRevit = "2027";

    }
}
