using System.Data;

namespace Torrefen
{
    /// <summary>
    /// Лицензии пользователя с сервера (таблица FrmDataBaseUsers, DataMember "list")
    /// </summary>
    public class LdataTable
    {
        public DataView list { get; }

        /// <param name="where">условие отбора, например user.email='...'</param>
        public LdataTable(string where)
        {
            using (WebData webserver = new WebData())
            {
                Ini.LoadIni();
                if (Ini.Proxy != 0)
                    webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
                string sreq = "select pluginname,dbegin,dend,cntnow,cnt,userslist,pluginid,userid from userplugins inner join user on user.id=userplugins.userid where" + where;
                list = ElriBex.DBStat.GetDataTable(webserver.PostData(Ini.URL, webserver.GetRequestParams("", "", "", sreq))).DefaultView;
            }
        }
    }
}
