namespace LannoVo
{
    /// <summary>
    /// Узел двоичного дерева яркостей 0..256: корень 128, у каждого узла уровня L дети на 2^(7-L) ниже и выше;
    /// дети создаются при первом обращении. IntensityValueWalker обходит дерево по уровням.
    /// </summary>
    public class IntensityValue
    {
        private IntensityValue childA;
        private IntensityValue childB;

        public IntensityValue(IntensityValue parent, int value, int level)
        {
            // Уровень 8 - шаг уже меньше единицы, новых яркостей нет
            if (level > 7) throw new System.Exception("Цвета закончились");
            Parent = parent;
            Value = value;
            Level = level;
        }

        public IntensityValue Parent { get; }
        public int Value { get; }
        public int Level { get; }
        public IntensityValue ChildA => childA ?? (childA = new IntensityValue(this, Value - (1 << (7 - Level)), Level + 1));
        public IntensityValue ChildB => childB ?? (childB = new IntensityValue(this, Value + (1 << (7 - Level)), Level + 1));
    }
}
