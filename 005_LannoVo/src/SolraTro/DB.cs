using System;
using Torrefen;
using System.Data;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Globalization;
using System.IO;


namespace SolraTro
{
  /// <summary>
  /// обращение к оболочке для web - запросов
  /// </summary>
  internal static class DB
  {
    private static WebData webserver = null;

    private static void InitWeb()
    {
      if (webserver == null)
        webserver = new WebData();
      Ini.LoadIni();
      if (Ini.Proxy == 0)
        webserver.UnSetProxy();
      else
        webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
    }
    private static System.Collections.Specialized.NameValueCollection GetRequestParams(string sreq)
    {
      NameValueCollection param = new NameValueCollection();
      param.Add("data", sreq);
      param.Add("pkey", Ini.PKey);
      string spt = System.DateTime.Now.Ticks.ToString("X");
      string sp = spt + "#" + sreq;
      string ssh = ElriBex.DataDE.GetHexHash(sp);
      param.Add("tkey", spt);
      param.Add("skey", ssh);
      return param;
    }

    public static bool DownloadFile(string address, string fileName, bool deloldfile = true)
    {
      string fname = fileName;
      string saddress = GetServerURL(Ini.URL) + address;
      InitWeb();
      ChechConnect.GetRightLink(ref saddress);
      try
      {
        if (deloldfile)
        if (System.IO.File.Exists(fname))
          System.IO.File.Delete(fname);
        if (!System.IO.File.Exists(fname))
          webserver.DownloadFile(saddress, fname);
        System.IO.FileInfo fi = new System.IO.FileInfo(fname);
        bool iret = true;
        if (fi == null)
          iret = false;
        if (fi.Length == 0)
          iret = false;
        return iret;
      }
      catch
      {
        return false;
      }
    }

    private static string GetServerURL(string surl)
    {
      int ipos = -1;
      string serverURL = surl;
      string fileURL = "";
      ipos = surl.IndexOf(@"//");
      if (ipos >= 0)
      {
        serverURL = serverURL.Substring(0, ipos + 2);
        fileURL = surl.Substring(ipos + 2);
        ipos = fileURL.IndexOf(@"/");
        if (ipos >= 0)
        {
          serverURL += fileURL.Substring(0, ipos + 1);
        }
      }
      return serverURL;
    }

    public static List<string> Getcategorys(bool isADSK = false)
    {
      InitWeb();
      string sreq = "select distinct category as category from fdata order by category asc";
      NameValueCollection param = GetRequestParams(sreq);
      string? respons;
      if (!isADSK)
        respons = webserver.PostData(Ini.URL, param);
      else
        respons = webserver.PostData(Ini.URL_ADSK, param);
      DataTable dt = GetDataTable(respons);
      List<string> catgList = new List<string>();
      if (dt.Rows.Count > 0)
      {
        foreach (DataRow dataRow in dt.Rows)
          catgList.Add((string)dataRow["category"]);
      }
      return catgList; 
    }
    public static List<string> Getmanufacturers(bool isADSK = false)
    {
      InitWeb();
      string sreq = "select distinct manufacturer as manufacturer from fdata order by manufacturer asc";
      NameValueCollection param = GetRequestParams(sreq);
      string? respons;
      if (!isADSK)
        respons = webserver.PostData(Ini.URL, param);
      else
        respons = webserver.PostData(Ini.URL_ADSK, param);
      DataTable dt = GetDataTable(respons);
      List<string> manList = new List<string>();
      if (dt.Rows.Count > 0)
      {
        foreach (DataRow dataRow in dt.Rows)
          manList.Add((string)dataRow["manufacturer"]);
      }
      return manList;
    }

    /// <summary>
    /// Получить размер базы данных, отвечающих запросам к серверу
    /// </summary>
    /// <param name="swere">Условие выборки</param>
    /// <returns>количество семейств</returns>
    public static int GetFdatasCount(string swere = "", bool isADSK = false)
    {
      InitWeb();
      string sreq = "select count(*) as cnt from fdata ";
      if (swere.Length > 0)
        sreq = sreq + " where " + swere;
      NameValueCollection param = GetRequestParams(sreq);
      string? respons;
      if (!isADSK)
        respons = webserver.PostData(Ini.URL, param);
      else
        respons = webserver.PostData(Ini.URL_ADSK, param);
      DataTable dt = GetDataTable(respons);
      if (dt.Rows.Count > 0)
        return Convert.ToInt32(dt.Rows[0]["cnt"]);
      else
        return 0;
    }
    /// <summary>
    /// База данных семейств и полей для сервера интерфейса DorriTia
    /// </summary>
    /// <param name="swere">Условия выборки</param>
    /// <param name="page">Номер страницы с данными, по умолчанию = 0, не использовать</param>
    /// <param name="limit">Количество семейств на страницу, по умолчанию = 1</param>
    /// <returns>Набор данных</returns>
    public static List<Fdata> GetFdatas(string swere = "", int page = 0, int limit = 1, bool isADSK = false)
    {
      InitWeb();
      string? respons;
      string sreq = "select fdata.* from fdata ";
      if (swere.Length > 0)
        sreq = sreq + " where " + swere;
      if (page > 0)
        sreq = sreq + " limit " + limit.ToString() + " offset " + (limit * (page - 1)).ToString();
      NameValueCollection param = GetRequestParams(sreq);
      if (!isADSK)
        respons = webserver.PostData(Ini.URL, param);
      else
        respons = webserver.PostData(Ini.URL_ADSK, param);
      DataTable dt = GetDataTable(respons);
      List<Fdata> ret = new List<Fdata>();
      Fdata fd;
      if (dt.Rows.Count > 0)
      {
        foreach (DataRow dataRow in dt.Rows)
        {
          fd = new Fdata();
          fd.id = Convert.ToInt32(dataRow["id"]);
          fd.familyname = (string)dataRow["familyname"];
          fd.creator = (string)dataRow["creator"];
          fd.dcreate = ConvertDateTime((string)dataRow["dcreate"]);
          fd.editor = (string)dataRow["editor"];
          fd.dedit = ConvertDateTime((string)dataRow["dedit"]);
          fd.istypetable = Convert.ToInt32(dataRow["istypetable"]);
          fd.parnames = (string)dataRow["parnames"];
          fd.partypes = (string)dataRow["partypes"];
          fd.familyinner = (string)dataRow["familyinner"];
          fd.category = (string)dataRow["category"];
          fd.code = (string)dataRow["code"];
          fd.manufacturer = (string)dataRow["manufacturer"];
          fd.name = (string)dataRow["name"];
          fd.image = (string)dataRow["image"];
          fd.version = Convert.ToInt32(dataRow["version"]);
          fd.revitversion = (string)dataRow["revitversion"];
          ret.Add(fd);
        }
      }
      dt.Dispose();
      return ret;
    }

    private static DateTime? ConvertDateTime(string s)
    {
      if (s.Length.Equals(0))
        return null;
      DateTime dt;
      if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
        return dt;
      else
        return null;
    }
    private static string Bdata = "START_CONTENT";
    private static string Edata = "END_CONTENT";

    private static DataTable GetDataTable(string s)
    {
      DataTable dt = new DataTable();
      DataColumn dc;
      DataRow dr;
      string[] lines;
      long ipos;
      int ik;
      int icolcount = 0;
      lines = s.Split('\r');
      if (lines.Length > 0)
      {
        foreach (string sl in lines)
        {
          ipos = sl.IndexOf(Edata);
          if (ipos >= 0)
            break;
          if (icolcount == 2)
          {
            dr = dt.NewRow();
            string[] df = sl.Split('\t');
            int i = 0;
            for (ik = 0; ik < df.Length - 1; ik++)
            {
              string sf = df[ik];
              dr[dt.Columns[i]] = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sf));
              i = i + 1;
            }
            dt.Rows.Add(dr);
          }
          if (icolcount == 1)
          {
            string[] df = sl.Split('\t');
            for (ik = 0; ik < df.Length - 1; ik++)
            {
              string sf = df[ik];
              dc = new DataColumn();
              dc.DataType = Type.GetType("System.String");
              dc.ColumnName = sf;
              dc.ReadOnly = false;
              dt.Columns.Add(dc);
            }
            icolcount = 2;
          }
          ipos = sl.IndexOf(Bdata);
          if (ipos >= 0)
            icolcount = 1;
        }
      }
      return dt;
    }

    public static string ReplaceSQLChars(string s)
    {
      string ss = s;
      ss = ss.Replace(@"\", @"\\");
      ss = ss.Replace("'", @"\'");
      return ss;
    }

    public static Int32 SaveStat(SolraTro.Stat stat, bool isADSK = false)
    {
      InitWeb();
      string sreq;
      if (stat.id.Equals(0))
        sreq = "insert into stat(familyname,dat,cnt,manufacturer) values('" + ReplaceSQLChars(stat.familyname) + "','" + ((DateTime)stat.dat).ToString(@"yyyy-MM-dd") + "'," + stat.cnt.ToString() + ",'" + ReplaceSQLChars(stat.manufacturer)+ "')";
      else
        sreq = "update stat set familyname='" + ReplaceSQLChars(stat.familyname) + "',dat='" + ((DateTime)stat.dat).ToString(@"yyyy-MM-dd") + "',cnt=" + stat.cnt.ToString() + ",manufacturer='" + ReplaceSQLChars(stat.manufacturer) + "' where id=" + stat.id.ToString();
      NameValueCollection param = GetRequestParams(sreq);
      string? respons;
      if (!isADSK)
        respons = webserver.PostData(Ini.URL, param);
      else
        respons = webserver.PostData(Ini.URL_ADSK, param);
      Int32 iret;
      int.TryParse(respons, out iret);
      return iret;
    }
  }

  /// <summary>
  /// Статистика выгрузки семейств в проект
  /// </summary>
  public class Stat
  {
    /// <summary>
    /// id записи, 0 - новая запись
    /// </summary>
    public int id { set; get; } = 0;

    /// <summary>
    /// Имя семейства
    /// </summary>
    public string familyname { set; get; } = "";

    /// <summary>
    /// Дата статистики
    /// </summary>
    public DateTime? dat { get; set; } = null;

    /// <summary>
    /// Количество
    /// </summary>
    public int cnt { set; get; } = 0;

    /// <summary>
    /// Имя производителя
    /// </summary>
    public string manufacturer { set; get; } = "";
  }

  /// <summary>
  /// Данные одного семейства в БД
  /// </summary>
  public class Fdata
  {
    /// <summary>
    /// Id
    /// </summary>
    public int id { get; set; } = 0;
    /// <summary>
    /// Имя файла в БД
    /// </summary>
    public string familyname { get; set; } = "";
    /// <summary>
    /// Создатель
    /// </summary>
    public string creator { get; set; } = "";
    /// <summary>
    /// Дата создания
    /// </summary>
    public DateTime? dcreate { get; set; } = null;
    /// <summary>
    /// Редактор
    /// </summary>
    public string editor { get; set; } = "";
    /// <summary>
    /// Дата редактирования
    /// </summary>
    public DateTime? dedit { get; set; } = null;
    /// <summary>
    /// Индикатор наличия заполнения таблицы типов
    /// </summary>
    public int istypetable { get; set; } = 0;
    /// <summary>
    /// НАбор имен параметров в семействе
    /// </summary>
    public string parnames { get; set; } = "";
    /// <summary>
    /// Набор типов параметров
    /// </summary>
    public string partypes { get; set; } = "";
    /// <summary>
    /// Имя семейства внутри офрмления в Ревит
    /// </summary>
    public string familyinner { get; set; } = "";
    /// <summary>
    /// Имя категории в этом семействе
    /// </summary>
    public string category { get; set; } = "";
    /// <summary>
    /// Имя заказа в этом семействе
    /// </summary>
    public string code { get; set; } = "";
    /// <summary>
    /// Имя производителя
    /// </summary>
    public string manufacturer { get; set; } = "";
    /// <summary>
    /// Описание,развернутое
    /// </summary>
    public string name { get; set; } = "";
    /// <summary>
    /// Изображение
    /// </summary>
    public string image { get; set; } = "";
    /// <summary>
    /// Версия этого семейства, чтобы не разбираться в реальных датах.
    /// </summary>
    public int version { get; set; } = 0;
    /// <summary>
    /// Версия ревита
    /// </summary>
    public string revitversion { get; set; } = "";
  }

  /// <summary>
  /// Набор данных от сервера
  /// </summary>
  class FdataTable
  {
    private int limit = 50;
    private string swere = "";
    private int page = 0;
    public FdataTable(string sselect = "")
    {
      swere = sselect;
    }
    
    public int Count
    {
      get { return DB.GetFdatasCount(swere); }
      set { }
    }

    public void SetPage(int npage)
    {
      if (npage > 0)
        page = npage;
      else
        npage = 1;
    }

    public void SetLimit(int l)
    {
      if (l > 0)
        limit = l;
    }
    public List<Fdata> list
    {
      get { return DB.GetFdatas(swere, page, limit); }
      set { }
    }

    public List<string> list_category
    {
      get { return DB.Getcategorys(); }
      set { }
    }
    public List<string> list_manufacturer
    {
      get { return DB.Getmanufacturers(); }
      set { }
    }

    public int Count_ADSK
    {
      get { return DB.GetFdatasCount(swere, true); }
      set { }
    }
    public List<Fdata> list_ADSK
    {
      get { return DB.GetFdatas(swere, page, limit, true); }
      set { }
    }

    public List<string> list_category_ADSK
    {
      get { return DB.Getcategorys(true); }
      set { }
    }
    public List<string> list_manufacturer_ADSK
    {
      get { return DB.Getmanufacturers(true); }
      set { }
    }

  }
}
