namespace BriraRel
{
    /// <summary>
    /// Вид отделочного элемента
    /// </summary>
    public enum TypeFinishing
    {
        Wall,
        Floor,
        Ceiling,
        Column,
        UnCeiling
    }

    /// <summary>
    /// Тип перекрытия для отделки: пол или потолок
    /// </summary>
    public enum FloorCeilig
    {
        Floor,
        Ceiling
    }
}
