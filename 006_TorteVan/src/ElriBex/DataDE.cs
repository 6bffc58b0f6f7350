using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;


namespace ElriBex {
    class DataDE {
        /// <summary>
        /// Конвертировать HEX- строку в байт-массив
        /// </summary>
        /// <param name="hex">преобразуемая HEX- строка</param>
        /// <returns>байт- массив</returns>
        public static byte[] ToBytes(string hex) {
            if (hex.Length % 2 != 0)
                return new byte[1];
            byte[] arr = new byte[hex.Length / 2];
            try {
                char lo, hi;
                int cc = 0;
                for (int i = 0; i < hex.Length; i += 2, cc++) {
                    hi = hex[i];
                    lo = hex[i + 1];
                    arr[cc] = (byte)((hexmap[hi] << 4) | hexmap[lo]);
                }
                return arr;
            } catch (KeyNotFoundException) {
                return new byte[1];
            }
        }
        private static readonly Dictionary<char, byte> hexmap = new Dictionary<char, byte>() {
         { 'a', 10 },{ 'b', 11 },{ 'c', 12 },{ 'd', 13 },{ 'e', 14 },{ 'f', 15 },
         { 'A', 10 },{ 'B', 11 },{ 'C', 12 },{ 'D', 13 },{ 'E', 14 },{ 'F', 15 },
         { '0', 0 },{ '1', 1 },{ '2', 2 },{ '3', 3 },{ '4', 4 },
         { '5', 5 },{ '6', 6 },{ '7', 7 },{ '8', 8 },{ '9', 9 }};

        /// <summary>
        /// Получить HEX- строку, соответствующую символам в байт-массиве
        /// </summary>
        /// <param name="bt">исходнй байт-массив</param>
        /// <returns>результирующая HEX- строка</returns>
        public static string GetHex(byte[] bt) {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++) {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                if (n2 > 9) s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9) s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
            }
            return s;
        }
        public static string GetHexHash(string sin) {
            SHA256 sha256 = SHA256.Create();
            //строка - в байтовый массив Unicode
            byte[] bt = Encoding.Unicode.GetBytes(sin);
            //кодирование байтового массива
            byte[] enc = sha256.ComputeHash(bt);
            sha256.Dispose();
            //строка с шестнадцатеричным представлением байтового массива
            return GetHex(enc);
        }
        /// <summary>
        /// Данные офлайн-ключа лицензии (кодировка та же, что у GenLicLoc); "" если ключ не читается
        /// </summary>
        public static string GetData(string sin) {
            try {
                return Torrefen.GenLicLoc.GetDecodedString(sin);
            } catch {
                return "";
            }
        }
    }
}
