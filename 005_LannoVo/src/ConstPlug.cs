namespace LannoVo
{
    /// <summary>
    /// Состояние надстройки на время сеанса Revit
    /// </summary>
    public static class ConstPlug
    {
        /// <summary>
        /// Первый запуск Revit: панели скрываются один раз, когда откроется документ
        /// </summary>
        public static bool firstRunRevit = true;
    }
}
