using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolraTro.Tests
{
    /// <summary>
    /// Работа команды начинается за проверкой лицензии: тест задаёт поля команды (документ, форма)
    /// и вызывает обработчик кнопки формы, как его вызывает команда. Сообщения закрываются таймером.
    /// </summary>
    static class H
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static H()
        {
            string tmp = Dir("SolraTroHome");
            Environment.SetEnvironmentVariable("HOME", tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
        }

        public static string Dir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Set<T>(T o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
            return o;
        }

        /// <summary>
        /// Обработчик (или другой закрытый метод) команды; тексты показанных за это время сообщений
        /// </summary>
        public static List<string> Call(object o, string method, params object[] args) =>
            Messages(() => o.GetType().GetMethod(method, All).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args));

        /// <summary>
        /// Тексты сообщений (MessageBox), показанных за время действия; каждое закрывается
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> messages = new List<string>();
            Application.DoEvents();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(f.GetType().GetField("msgbox_text", All)?.GetValue(f) as string ?? f.Text);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                timer.Stop();
            }
            return messages;
        }

        public static object Get(object o, string field) => o.GetType().GetField(field, All).GetValue(o);
    }
}
