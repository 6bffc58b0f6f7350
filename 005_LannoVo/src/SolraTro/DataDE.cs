using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace SolraTro
{
  class DataDE
  {
    private static readonly Dictionary<char, byte> hexmap = new Dictionary<char, byte> {
          {'a',10 }, { 'b',11 },{ 'c',12 },{ 'd',13 },{ 'e',14 },{ 'f',15 },
          {'A',10 }, { 'B',11 },{ 'C',12 },{ 'D',13 },{ 'E',14 },{ 'F',15 },
          {'0',0}, { '1',1 },{ '2',2 },{ '3',3 },{ '4',4 },{ '5',5 },{ '6',6 },{ '7',7 },{ '8',8 },{ '9',9 },
        };

    /// <summary>
    /// преобразуем строку в массив байтов
    /// </summary>
    public static byte[] ToBytes(string hex)
    {
      byte[] outp;
      if (hex.Length % 2 != 0)// на входе обязательно четное число символов
        return new byte[1];
      outp = new byte[hex.Length / 2];
      try
      {
        char hi, lo;
        for (int i = 0, oi = 0; i < hex.Length; i += 2, oi++)
        {
          hi = hex[i];
          lo = hex[i + 1];
          outp[oi] = (byte)((hexmap[hi] << 4) + hexmap[lo]);
        }

        return outp;
      }
      catch (KeyNotFoundException)
      {
        return new byte[1];
      }
    }

    /// <summary>
    /// преобразуем массив байтов в строку
    /// </summary>
    public static string GetHex(byte[] bt)
    {
      string st = string.Empty;
      for (int i = 0; i < bt.Length; i++)
      {
        byte bi = bt[i];
        int iint = (int)bi;
        int ih = iint & 15;
        int il = iint >> 4 & 15;
        if (il > 9)
          st += (char)(il - 10 + 65);//65 - код А в ASCII
        else
          st += il.ToString();
        if (ih > 9)
          st += (char)(ih - 10 + 65);//65 - код А в ASCII
        else
          st += ih.ToString();
      }

      return st;
    }

    public static string GetHexHash(string sin)
    {
      System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create();
      byte[] hashValue;
      //Из строки в массив байтов:
      byte[] message = Encoding.Unicode.GetBytes(sin);
      //Высчитываем хеш:
      hashValue = sha256.ComputeHash(message);
      sha256.Dispose();
      return GetHex(hashValue);
    }

  }
}
