using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

// Копия GARDELIX.Log и GARDELIX.Config: собираются один раз в базе (005_LannoVo/src/GARDELIX)
#if GARDELIX_COPY
namespace GARDELIX
{
   /// <summary>
   /// Static logger with one dated file per day. PathToLog and Filename are recomputed on every
   /// call, so they always hold the path used by the most recent call, including the
   /// alternate-folder overload.
   /// </summary>
   public static class Log
 {
    /// <summary>
    /// Путь к логу
    /// </summary>
    public static string PathToLog;
    /// <summary>
    /// Имя файла
    /// </summary>
    public static string Filename;
    /// <summary>
    /// Имя сборки
    /// </summary>
    private static string AssemblyName;
    /// <summary>
    /// Директория сборки.
    /// </summary>
    private static string AssemblyDirectory;
    /// <summary>
    /// Объект синхронизации.
    /// </summary>
    private static object sync = new object();

    /// <summary>
    /// Запись с одной строкой
    /// </summary>
    public static void Write(Exception ex)
    {
      // Any failure while logging, including a null TargetSite on an exception that was never
      // thrown, is swallowed so that logging can never raise an error into the caller.
      try
      {
        //Подготовка
        Preparation();

        //Часть с информацией
        String Info = String.Format(
          "[{0:dd.MM.yyy HH:mm:ss.fff}] [{1}.{2}()] {3} \r\n\t\t\tStackTrace:{4}\r\n\t\t\tInnerException:{5}\r\n",
          DateTime.Now,
          ex.TargetSite.DeclaringType, ex.TargetSite.Name, ex.Message,
          ex.StackTrace, ex.InnerException);

        //Блокируем доступ к файлу
        lock (sync)
        {
          //Запись в файл
          File.AppendAllText(Filename, Info, Encoding.UTF8);
        }
      }
      catch
      {
        //Это не должно было быть
      }
    }
    /// <summary>
    /// Запись в лог с одной строчной.
    /// </summary>
    /// <param name="Text"></param>
    public static void WriteT(string Text)
    {
      // Errors are swallowed here as well. A failed write drops the line silently.
      try
      {
        //Подготовка
        Preparation();

        //Часть с информацией
        String Info = String.Format("[{0:dd.MM.yyy HH:mm:ss.fff}] {1}\r\n",
          DateTime.Now, Text);

        //Блокируем доступ к файлу
        lock (sync)
        {
          //Запись в файл
          File.AppendAllText(Filename, Info, Encoding.UTF8);
        }
      }
      catch
      {
        //Это не должно было быть
      }
    }
    /// <summary>
    /// This overload writes under AnotherFolderPath instead of the assembly folder. It also
    /// overwrites the shared Filename, so the next plain WriteT call will recompute it back to the
    /// assembly folder.
    /// </summary>
    public static void WriteT(string Text, string AnotherFolderPath)
    {
      try
      {
        //Подготовка
        Preparation(AnotherFolderPath);

        //Часть с информацией
        String Info = String.Format("[{0:dd.MM.yyy HH:mm:ss.fff}] {1}\r\n",
          DateTime.Now, Text);

        //Блокируем доступ к файлу
        lock (sync)
        {
          //Запись в файл
          File.AppendAllText(Filename, Info, Encoding.UTF8);
        }
      }
      catch
      {
        //Это не должно было быть
      }
    }
    /// <summary>
    /// Очистка файла лога
    /// </summary>
    public static void Create()
    {
      //Подготовка
      Preparation();
      //Создание пустого файла
      File.AppendAllText(Filename, "", Encoding.UTF8);
    }

    /// <summary>
    /// Подготовка к записи
    /// </summary>
    private static void Preparation()
    {
      // Узнаём свойства сборки
      GetAssemblyProperties();

      // Отчет
      PathToLog = AssemblyDirectory + @"\DorriTia";

      // Гарантируем существоание папки
      if (!Directory.Exists(PathToLog))
        Directory.CreateDirectory(PathToLog);

      // Формируем полное название файла лога
      Filename = Path.Combine(PathToLog, string.Format("{0}_{1:dd.MM.yyy}.log", AssemblyName, DateTime.Now));
    }
    /// <summary>
    /// The folder is built as AnotherFolderPath + "\DorriTia". A trailing backslash on the argument
    /// gives a doubled separator, which Windows paths still accept.
    /// </summary>
    private static void Preparation(string AnotherFolderPath)
        {
            // Узнаём свойства сборки
            GetAssemblyProperties();

            // Отчет
            PathToLog = AnotherFolderPath + @"\DorriTia";

            // Гарантируем существоание папки
            if (!Directory.Exists(PathToLog))
                Directory.CreateDirectory(PathToLog);

            // Формируем полное название файла лога
            Filename = Path.Combine(PathToLog, string.Format("{0}_{1:dd.MM.yyy}.log", AssemblyName, DateTime.Now));
        }
    /// <summary>
    /// Получение файлов свойств
    /// </summary>
    private static void GetAssemblyProperties()
    {
      // Ссылка на сборку
      Assembly assem = Assembly.GetExecutingAssembly();

      // Получаем путь к ней
      UriBuilder uri = new UriBuilder(assem.CodeBase);

      // Обрезаем файл и приводим к нормальному виду
      string path = Uri.UnescapeDataString(uri.Path);

      // Директория
      AssemblyDirectory = Path.GetDirectoryName(path);

      // Имя сборки
      AssemblyName = assem.GetName().Name;
    }
    /// <summary>
    /// Удаление старых логов
    /// </summary>
    /// <param name="iDays"></param>
    public static void Delete(int iDays)
    {
      //Удаление файлов
      try
      {
        //Подготовка
        Preparation();

        //Блокируем доступ к файлу
        lock (sync)
        {
          //Берем текущую дату
          DateTime CurrentDate = DateTime.Today;
          //Создаем объект DirectoryInfo по пути файла лога
          DirectoryInfo dir = new DirectoryInfo(PathToLog);
          //Перебираем все файлы 
          foreach (FileInfo file in dir.EnumerateFiles())
          {
            //Если файл соответсвует имени сборки и в конце там есть дата
            if (file.Name.Length == AssemblyName.Length + 15
              && file.Name.Substring(0, AssemblyName.Length) == AssemblyName)
            {
              //Получаем имя файла
              string sDate = Path.GetFileNameWithoutExtension(file.Name);
              // The name has no extension here, so the last 10 characters are the date part, e.g.
              // "Name_05.03.2024" gives "05.03.2024". The length check above is what makes this
              // substring safe.
              sDate = sDate.Substring(sDate.Length - 10);
              //Если имеет дату в конце
              DateTime fileDate;
              // The file name is written with "dd.MM.yyy", which still prints a four-digit year,
              // so it parses back with "dd.MM.yyyy". A file whose tail is not a valid date is
              // skipped, not deleted.
              if (DateTime.TryParseExact(sDate, "dd.MM.yyyy",
                null, System.Globalization.DateTimeStyles.AssumeLocal, out fileDate))
              {
                //Если разница дат будет большеро чем указанный период, то удаляем этот файл
                if ((CurrentDate - fileDate).Days > iDays)
                  file.Delete();
              }
            }
          }
        }
      }
      catch
      {
        //Это не должно было быть
      }
    }
  }
}
namespace GARDELIX
{
using System;
using System.IO;
using ProgressBarSample;

    /// <summary>
    /// Settings store kept as alternating lines: a key line followed by its value line. The whole
    /// file is rewritten on every Write.
    /// </summary>
    public class Config
    {
        private string filePath;
        private Dictionary<string, string> d = new Dictionary<string, string>();
      
        /// <summary>
        /// The fileName argument is never read. The path always comes from the assembly name.
        /// </summary>
        public Config(string fileName = "")
        {
            Assembly assem = Assembly.GetExecutingAssembly();
            UriBuilder uri = new UriBuilder(assem.CodeBase);
            // The Revit release folder is fixed at "2024", so settings live under that release's
            // Addins folder whatever Revit version loads the assembly.
            var ReleaseVersion = "2024";
            var DirectoryData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            var AddInsDirectory = DirectoryData + "\\Autodesk\\Revit\\Addins\\" + ReleaseVersion + @"\DorriTia";
           
            // CreateSubdirectory also creates the missing parent folders, so the DorriTia folder
            // exists after this even though only a subfolder is asked for.
            if (!Directory.Exists(AddInsDirectory))
            {
                DirectoryInfo addInsDirectory = new DirectoryInfo(AddInsDirectory);

                addInsDirectory.CreateSubdirectory(@"DorriTia");
            }

            var assemblyName = assem.GetName().Name;
            filePath = AddInsDirectory + @"\" + assemblyName + ".cfg";
            if (!File.Exists(filePath))
            {
                // An empty file is created and closed at once so the reader below can open it. An
                // empty file gives an empty dictionary.
                File.Create(filePath).Close();
            }

            var reader = new StreamReader(filePath);
            string key = null;
            // Keys and values are read in pairs. If the file has an odd number of lines, the last
            // key gets a null value.
            while ((key = reader.ReadLine()) != null)
            {
                if (!d.ContainsKey(key))
                {
                    d.Add(key, reader.ReadLine()); //key - value
                }
                else
                {
                    // For a duplicate key, the first value wins and the later value line is
                    // consumed and dropped, so the pairing stays aligned.
                    key = reader.ReadLine();//second reader.readline() for ignore second pair 
                }
            }
            reader.Close();
        }

        /// <summary>
        /// The file is truncated and fully rewritten from the dictionary, so any duplicate pairs
        /// that were dropped on load disappear from the file.
        /// </summary>
        private void UpdateFile()
        {
            var writer = new StreamWriter(filePath);
            foreach (KeyValuePair<string, string> kvp in d)
            {
                writer.WriteLine(kvp.Key);
                writer.WriteLine(kvp.Value);
            }
            writer.Close();
        }

        public void Write(string key, string value)
        {
            if (d.ContainsKey(key))
            {
                d[key] = value;
            }
            else
            {
                d.Add(key, value);
            }
            UpdateFile();
        }

        /// <summary>
        /// Returns defaultValue only when the key is absent. A key that is present with a null
        /// value returns null.
        /// </summary>
        public string Read(string key, string defaultValue)
        {
            if (d.ContainsKey(key))
            {
                return d[key];
            }
            else
            {
                return defaultValue;
            }
        }
    }
}
#endif
namespace ProgressBarSample
{
        using System;
        using System.Drawing;
        using System.Windows.Forms;
        using System.ComponentModel;

        public enum ProgressBarDisplayText
        {
          Percentage,
          CustomText
        }

        public class CustomProgressBar : ProgressBar
        {
          //Property to set to decide whether to print a % or Text
          [DefaultValue(typeof(ProgressBarDisplayText), "Percentage")]

          public ProgressBarDisplayText DisplayStyle { get; set; }

          [DefaultValue(typeof(ProgressBarDisplayText), "CustomText")]
          //Property to hold the custom text
          public String CustomText { get; set; }

          /// <summary>
          /// UserPaint plus AllPaintingInWmPaint makes OnPaint draw the whole control. Without them
          /// the text drawn below would not show over the native bar.
          /// </summary>
          public CustomProgressBar()
          {
            //Modify the ControlStyles flags
            //http://msdn.microsoft.com/en-us/library/system.windows.forms.controlstyles.aspx
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
          }
          /// <summary>
          /// Draws the empty bar, then the filled part, then centred text.
          /// </summary>
          protected override void OnPaint(PaintEventArgs e)
          {
            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;

            ProgressBarRenderer.DrawHorizontalBar(g, rect);
            // The fill is inset 3 px on each side so the chunks sit inside the frame.
            rect.Inflate(-3, -3);
            if (Value > 0)
            {
              // As we doing this ourselves we need to draw the chunks on the progress bar
              Rectangle clip = new Rectangle(rect.X, rect.Y, (int)Math.Round(((float)Value / Maximum) * rect.Width), rect.Height);
              // The filled width is proportional to Value/Maximum, e.g. Value 25 and Maximum 100
              // on a 200 px inner width gives 50 px. Float division avoids integer truncation to
              // zero.
              ProgressBarRenderer.DrawHorizontalChunks(g, clip);
            }

            //Set the Display text (Either a % amount or our custom text
            string text = DisplayStyle == ProgressBarDisplayText.Percentage ? Value.ToString() + '%' : CustomText;

            // The text is centred on the whole control, not on the inset rectangle.
            using (Font f = new Font(FontFamily.GenericSerif, 10))
            {
              SizeF len = g.MeasureString(text, f);
              // Calculate the location of the text (the middle of progress bar)
              Point location = new Point(Convert.ToInt32((Width / 2) - len.Width / 2), Convert.ToInt32((Height / 2) - len.Height / 2));
              //Draw the custom text
              g.DrawString(text, f, Brushes.Black, location);
            }
          }
        }
}
namespace TorteVan
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.ExtensibleStorage;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;
    using GARDELIX;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Document = Autodesk.Revit.DB.Document;
    using Line = Autodesk.Revit.DB.Line;
    using Wall = Autodesk.Revit.DB.Wall;

    static public class HelperHoles
    {
        /// <summary>
        /// Returns false only when the role lookup returns the "not found" text and message is
        /// true. With message false it always returns true.
        /// </summary>
        static public bool CheckUser(out string workuserTemp, out string userName,bool message = true)
        {
            userName = BaseUsers.GetUserName();
            workuserTemp = BaseUsers.GetWorkUser();
            // The single & evaluates both operands; with bools the result is the same as &&.
            if (workuserTemp == TR.GT("Пользователь не найден!")&message)
            {
                MessageBox.Show(TR.GT("Пользователь не найден. Ваше имя учетной записи - ") + userName + TR.GT(".Ваша роль - ") +
                    workuserTemp, TR.GT("Сообщение"));
                return false;
            }
            return true;
        }
        static public bool CheckIsIngener(Document doc, string workuserTemp, string userName)
        {
            // Only blocks a non-engineer when the document title contains the hole-file filter.
            // For any other document, every role passes.
            if (workuserTemp != HoleConstants.ingener &&  doc.Title.Contains(HoleConstants.filterNameDoc))
            {
                MessageBox.Show(TR.GT("Плагин доступен только для инженеров в файле отверстий. Ваше имя учетной записи - ") + userName + TR.GT(". Ваша роль - ") +
                     workuserTemp, TR.GT("Сообщение"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Looks up four hole types by the filter parameter, in name order, so the first match
        /// alphabetically wins. Each one found is activated so it can be placed.
        /// </summary>
        static public void GelHoleFamiliesForWork(Document doc, out FamilySymbol PryamougHole, out FamilySymbol KrugloeHole, out FamilySymbol KrugloeHole1, out FamilySymbol PryamougHole1,out int error, bool message = true)
        {
            PryamougHole = null;
            KrugloeHole = null;
            KrugloeHole1 = null;
            PryamougHole1 = null;
            error = 0;
            var Collector3 = new FilteredElementCollector(doc);
            IList<Element> Alls = Collector3.OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsElementType().ToElements();
            Alls = Alls.ToList().OrderBy(x => x.Name).ToList();
            foreach (Element e in Alls)
            {
                if (e.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    if (e.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString() == HoleConstants.nameFamHoleRectVert)
                    {
                        PryamougHole = e as FamilySymbol;
                        PryamougHole.Activate();
                        break;
                    }
                }
            }
            // When message is false a missing family neither sets error nor stops the search, so
            // the outs may stay null with error still 0.
            if (PryamougHole == null && message)
            {
                MessageBox.Show(TR.GT("В проекте отсутствует семейство отверстия прямоугольное на вертикальной грани"));
                error = 1;
                return;
            }
            foreach (Element e in Alls)
            {
                if (e.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    if (e.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString() == HoleConstants.nameFamHoleRoundVert)
                    {
                        KrugloeHole = e as FamilySymbol;
                        KrugloeHole.Activate();
                        break;
                    }
                }
            }
            if (KrugloeHole == null && message)
            {
                MessageBox.Show(TR.GT("В проекте отсутствует семейство отверстия круглое на вертикальной грани"));
                error = 1;
                return;
            }
            foreach (Element e in Alls)
            {
                if (e.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    if (e.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString() == HoleConstants.nameFamHoleRectGor)
                    {
                        PryamougHole1 = e as FamilySymbol;
                        PryamougHole1.Activate();
                        break;
                    }
                }
            }
            if (PryamougHole1 == null && message)
            {
                MessageBox.Show(TR.GT("В проекте отсутствует семейство отверстия прямоугольное на горизонтальной грани"));
                error = 1;
                return;
            }

            foreach (Element e in Alls)
            {
                if (e.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    if (e.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString() == HoleConstants.nameFamHoleRoundGor)
                    {
                        KrugloeHole1 = e as FamilySymbol;
                        KrugloeHole1.Activate();
                        break;
                    }
                }
            }
            if (KrugloeHole1 == null && message)
            {
                MessageBox.Show(TR.GT("В проекте отсутствует семейство отверстия круглое на горизонтальной грани"));
                error = 1;
                return;
            }
        }
        /// <summary>
        /// For each new hole, appends a "created" line to its storage history and resets the three
        /// approval flags to 0. The caller must have an open transaction.
        /// </summary>
        static public void WriteInESAboutCreatingHole(Document doc, List<FamilyInstance> NewHoles, string userName, string workuser)
        {
            foreach (FamilyInstance item in NewHoles)
            {
                string DateLog = DateTime.Now.ToString();
               Schema se =  CreateEntity.CreateEntityHole(item);
                Entity entity = item.GetEntity(se);
                Field field = se.GetField(HoleConstants.holeESStory);
                string AllStory = entity.Get<string>(field);
                string saveStory = "";
                // The first entry starts the history. Later entries are joined with CRLF.
                if (string.IsNullOrEmpty(AllStory))
                    saveStory = DateLog + " " + userName + " (" + workuser + ") " + TR.GT(" создал новое отверстие ");
                else
                    saveStory = AllStory + "\r\n" + DateLog + " " + userName + " (" + workuser + ") " + TR.GT(" создал новое отверстие ");
                entity.Set(field, saveStory);
                item.LookupParameter(HoleConstants.holeAgreeAR).Set(0);
                item.LookupParameter(HoleConstants.holeAgreeKR).Set(0);
                item.LookupParameter(HoleConstants.holeAgreeMEP).Set(0);
                // SetEntity must follow the Set on the field, or the change is not stored on the
                // element.
                item.SetEntity(entity);
                item.LookupParameter(HoleConstants.holeTask).Set(HoleConstants.markaArKr);
                WriteAllLog.WriteAllLogs(item, doc,
                    TR.GT(" создал новое отверстие "));
            }
        }
        /// <summary>
        /// Returns null with error 1 on cancel or when nothing usable was picked. With selectWall
        /// false, that is always the result.
        /// </summary>
        static public List<WallInfo> SelectWall(Document doc,UIDocument uidoc,bool selectWall, out int error)
        {
            error = 0;
            List<WallInfo> WallInOneLevel = new List<WallInfo>();
            ISelectionFilter SelWall = new WallSelectionFilter(doc);
            if (selectWall)
            {
                try
                {
                    // Only elements inside linked models can be picked. Cancelling throws, and
                    // that is caught below.
                    List<Reference> WallSelection = uidoc.Selection.PickObjects(ObjectType.LinkedElement, SelWall, TR.GT("Выберите стену")).ToList();
                    foreach (Reference wallselection in WallSelection)
                    {
                        WallInfo wms = new WallInfo(wallselection, doc);
                        // References that are not walls leave wallline null and are dropped.
                        if (wms.wallline != null)
                            WallInOneLevel.Add(wms);
                    }

                }
                catch
                {
                    error = 1;
                    return null;
                }
            }
            if (WallInOneLevel.Count() == 0)
            {
                error = 1;
                MessageBox.Show(TR.GT("Стены не выбраны!"));
                return null;
            }
            return WallInOneLevel;
        }
        static public bool CheckIsFamilyHole(Element el)
        {
            bool ok = false;
            if (el is FamilyInstance)
            {
                FamilyInstance fi = el as FamilyInstance;
                FamilySymbol fs = fi.Symbol;
                if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    string filterLoad = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (filterLoad != null && filterLoad.Contains(HoleConstants.filterHole))
                    {
                        ok = true;
                    }
                }

            }
            return ok;
        }
        static public List<HoleInfoClass> GetAllHoleInfoClass(Document doc)
        {
            List<HoleInfoClass> allHoleInfoClass = new List<HoleInfoClass>();

            List<Element> AllModelsInRevitProject = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsNotElementType().ToList();
            List<FamilyInstance> AllFilterHoles = new List<FamilyInstance>();
            foreach (Element item in AllModelsInRevitProject)
            {
                if (item is FamilyInstance)
                {
                    FamilyInstance fi = item as FamilyInstance;
                    FamilySymbol fs = fi.Symbol;
                    if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                    {
                        string filterLoad = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                        if (filterLoad != null && filterLoad.Contains(HoleConstants.filterHole))
                            AllFilterHoles.Add(fi);
                    }
                }
            }
            // new never yields null, so only isHole does the filtering here.
            allHoleInfoClass = AllFilterHoles.Select(x => new HoleInfoClass(x)).Where(x => x != null && x.isHole).ToList();
            return allHoleInfoClass;
        }
        /// <summary>
        /// Prefers the base point whose category id is -2001271 and falls back to -2001272. Returns
        /// null for a null document or when neither is found.
        /// </summary>
        static public Element GetBTP(Document _doc)
        {
            if (_doc == null)
                return null;
            FilteredElementCollector collector = new FilteredElementCollector(_doc);
            IList<Element> Element = collector.OfClass(typeof(BasePoint)).ToElements();
            Element BTP = null;
            foreach (Element item in Element)
            {
                if (item.Category.Id.IntegerValue == -2001271)
                {
                    BTP = item;
                    break;
                }
            }
            if (BTP == null)
            {
                foreach (Element item in Element)
                {
                    if (item.Category.Id.IntegerValue == -2001272)
                    {
                        BTP = item;
                        break;
                    }
                }
            }
            return BTP;
        }
        /// <summary>
        /// Returns the schema already attached that carries the hole name. Otherwise it is created
        /// through CreateEntityHole.
        /// </summary>
        static public Schema GetInfoSchemaHole(FamilyInstance hole)
        {
            IList<Guid> guids = hole.GetEntitySchemaGuids();
            Schema schema = null;
            if (guids.Count != 0)
            {
                for (int i = 0; i < guids.Count; i++)
                {
                    if (Schema.Lookup(guids[i]).SchemaName == HoleConstants.holeESname)
                    {
                        schema = Schema.Lookup(guids[i]);
                        return schema;
                    }
                }
            }
            if (schema == null)
                schema = CreateEntity.CreateEntityHole(hole);
            return schema;
        }
        /// <summary>
        /// Uses the current selection when there is one, with no prompt. Otherwise it asks the user
        /// to pick. error is 1 only when the pick is cancelled.
        /// </summary>
        static public List<FamilyInstance> GetHoles(out int error,UIDocument uidoc)
        {
            error = 0;
            List<FamilyInstance> HolesTempMep = new List<FamilyInstance>();
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;
            {
                ICollection<ElementId> ssIds = sel.GetElementIds();
                if (ssIds.Count != 0)
                {
                    foreach (ElementId id in ssIds)
                    {
                        Element familyInstanceElement = doc.GetElement(id);
                        if (familyInstanceElement is FamilyInstance)
                        {
                            FamilyInstance fi = (FamilyInstance)familyInstanceElement;
                            FamilySymbol fs = fi.Symbol;
                            if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                            {
                                string filter = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                                if (filter != null && filter.Contains(HoleConstants.filterHole))
                                    HolesTempMep.Add(fi);
                            }
                        }
                    }
                }
                else
                {
                    ISelectionFilter holeFilter = new HoleSelectionFilter(doc);
                    IList<Reference> listRRef = null;
                    try
                    {
                        listRRef = uidoc.Selection.PickObjects(ObjectType.Element, holeFilter, TR.GT("Выберите отверстие"));
                    }
                    catch
                    {
                        MessageBox.Show(TR.GT("Не выбраны отверстия!"));
                        error = 1;
                        return HolesTempMep;
                    }
                    // Picked elements are still re-checked by the filter parameter, the same way
                    // as the preselected ones.
                    foreach (Reference rr in listRRef)
                    {
                        Element familyInstanceElement = doc.GetElement(rr);
                        if (familyInstanceElement is FamilyInstance)
                        {
                            FamilyInstance fi = (FamilyInstance)familyInstanceElement;
                            FamilySymbol fs = fi.Symbol;
                            if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                            {
                                string filter = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                                if (filter != null && filter.Contains(HoleConstants.filterHole))
                                    HolesTempMep.Add(fi);
                            }
                        }
                    }

                }
            }
            return HolesTempMep;
        }
    }
    /// <summary>
    /// Holds a linked wall and a copy of its location line extended far past both ends, for
    /// intersection tests.
    /// </summary>
    public class WallInfo
    {
        public Wall wall { get; set; }
        public RevitLinkInstance linkinstnce2 { get; set; }
        public Curve wallline { get; set; }
        public double tolschinasteny { get; set; }
        public WallInfo(Reference wallselection, Document doc)
        {
            linkinstnce2 = doc.GetElement(wallselection.ElementId) as RevitLinkInstance;
            Document linkedDoc = linkinstnce2.GetLinkDocument();
            // Only walls are handled. For other categories every member stays null.
            if (linkedDoc.GetElement(wallselection.LinkedElementId).Category.Id.IntegerValue == -2000011)//Стены
            {
                wall = linkedDoc.GetElement(wallselection.LinkedElementId) as Wall;
                LocationCurve locationCurve = wall.Location as LocationCurve;
                XYZ endPoint1 = locationCurve.Curve.GetEndPoint(0);
                XYZ endPoint2 = locationCurve.Curve.GetEndPoint(1);
                XYZ Point = (endPoint2 + endPoint1) / 2;
                // Assumes a straight wall. For a curved location, wallLine is null.
                Line wallLine = locationCurve.Curve as Line;
                if (wallLine == null)
                    return;
                XYZ line = wallLine.Direction.Normalize();
                double k = 10;
                // With k = 10, each end is pushed out by 4.5 times the length, so the line is 10
                // times the wall length; a 2 m wall gives a 20 m line centred on it.
                double lenght = wallLine.Length * (k - 1) / 2;
                XYZ pt2 = endPoint2 + (line.Multiply(lenght));
                XYZ pt1 = endPoint1 - (line.Multiply(lenght));
                Line linetemp = Line.CreateBound(pt1, pt2);

                wallline = linetemp;
                tolschinasteny = wall.Width;
            }
        }
    }
}
