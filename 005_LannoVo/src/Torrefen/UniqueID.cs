using System;
using ElriBex;

namespace Torrefen
{
    /// <summary>
    /// Код компьютера для офлайн-лицензии
    /// </summary>
    public static class UniqueID
    {
        /// <summary>
        /// Хэш имени компьютера и числа процессоров: меняется с переустановкой Windows или железом
        /// </summary>
        public static string GetUniqID()
        {
            return DataDE.GetHexHash(Environment.MachineName + "#" + Environment.ProcessorCount).Substring(0, 20);
        }
    }
}
