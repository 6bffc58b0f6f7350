namespace MelreRa
{
    /// <summary>
    /// Запросы менеджера изоляции: номера 0-5 передаёт IsolateManager
    /// </summary>
    internal enum RequestHandlerNote
    {
        SelectPipe,
        DeleteInsPipe,
        AddInsPipe,
        SelectDuct,
        DeleteInsDuct,
        AddInsDuct
    }

    /// <summary>
    /// Запросы окна открытых коннекторов: None - показать открытый конец, Dopusk - отметить допустимым
    /// </summary>
    internal enum RequestIdOpenCon
    {
        None,
        Dopusk
    }

    /// <summary>
    /// Запрос записи параметра в изоляцию
    /// </summary>
    internal enum RequestIdWriteToIsolate
    {
        None,
        HandleRequest1
    }

    /// <summary>
    /// Запросы окна гильз и проходок и окон найденных элементов и точек
    /// </summary>
    public enum RequestIdSleeves
    {
        None,
        Start,
        SelectElements,
        IsolateElements,
        ReturnElements,
        StandPoints,
        CreateAll,
        CreateManual,
        Union,
        RefreshParameters,
        UpdateFamilies
    }
}
