using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace TorteVan
{
    /// <summary>
    /// База пользователей отверстий: файл BaseUsers.txt рядом со сборкой, строки "ИМЯ_УЧЕТНОЙ_ЗАПИСИ;Роль".
    /// Роли - HoleConstants.architektor, konstruktor, ingener, admin
    /// </summary>
    public static class BaseUsers
    {
        public static string PathBase => Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "BaseUsers.txt");

        static Dictionary<string, string> ReadBase()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (!File.Exists(PathBase)) return d;
            foreach (string line in File.ReadAllLines(PathBase))
            {
                string[] s = line.Split(';');
                if (s.Length > 1 && !d.ContainsKey(s[0].Trim().ToUpper()))
                    d.Add(s[0].Trim().ToUpper(), s[1].Trim());
            }
            return d;
        }

        /// <summary>
        /// Имя учётной записи Windows в верхнем регистре
        /// </summary>
        public static string GetUserName()
        {
            return Environment.UserName.ToUpper();
        }

        /// <summary>
        /// Роль текущего пользователя или "Пользователь не найден!"
        /// </summary>
        public static string GetWorkUser()
        {
            return ReadBase().TryGetValue(GetUserName(), out string role) ? role : TR.GT("Пользователь не найден!");
        }

        /// <summary>
        /// Пользователи, которые действуют от лица других (администраторы базы), в верхнем регистре
        /// </summary>
        public static List<string> ConnectUsers => ReadBase().Where(x => x.Value == HoleConstants.admin).Select(x => x.Key).ToList();
    }
}
