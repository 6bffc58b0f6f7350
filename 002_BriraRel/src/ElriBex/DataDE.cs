using BriraRel;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ElriBex
{
    class DataDE
    {
        static Dictionary<char, byte> hexmap = new Dictionary<char, byte>()
        {
            { 'a', 10 },
            { 'b', 11 },
            { 'c', 12 },
            { 'd', 13 },
            { 'e', 14 },
            { 'f', 15 },
            { 'A', 10 },
            { 'B', 11 },
            { 'C', 12 },
            { 'D', 13 },
            { 'E', 14 },
            { 'F', 15 },
            { '0', 0 },
            { '1', 1 },
            { '2', 2 },
            { '3', 3 },
            { '4', 4 },
            { '5', 5 },
            { '6', 6 },
            { '7', 7 },
            { '8', 8 },
            { '9', 9 },
        };

        public static byte[] ToBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                return new byte[1];

            byte[] res = new byte[hex.Length / 2];
            try
            {
                char c1, c2;
                for (int si = 0, di = 0; si < hex.Length; si += 2, di++)
                {
                    c1 = hex[si];
                    c2 = hex[si + 1];
                    res[di] = (byte)((hexmap[c1] << 4) | hexmap[c2]);
                }
                return res;
            }
            catch (KeyNotFoundException)
            {
                return new byte[1];
            }
        }


        public static string GetHex(byte[] bt)
        {

            string s = string.Empty;


            for (int i = 0; i < bt.Length; i++)
            {
                byte c = bt[i];
                int p = (int)(c);
                int n1 = p % 16;
                int n2 = (p - n1) / 16;
                if (n2 > 9)
                    s += (char)((n2 - 10) + 'A');
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += (char)((n1 - 10) + 'A');
                else
                    s += n1.ToString();
            }
            return s;
        }

        public static string GetHexHash(string sin)
        {
            SHA256 mySHA256 = SHA256.Create();
            byte[] bin = UnicodeEncoding.Unicode.GetBytes(sin);
            byte[] shashdata = mySHA256.ComputeHash(bin);

            mySHA256.Dispose();
            return GetHex(shashdata);
        }
    }
}
