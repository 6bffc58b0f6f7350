using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Application = Autodesk.Revit.ApplicationServices.Application;
using View = Autodesk.Revit.DB.View;

namespace BriraRel
{
    /// <summary>
    /// Помощник ведомости перемычек: семейства и экземпляры перемычек, значения их частей, файл с легендами-шаблонами,
    /// изображения легенд и подавление диалогов Revit на время работы
    /// </summary>
    public static class VedomostLintelsHelp
    {
        /// <summary>
        /// Семейства стальной и сборной ж/б перемычек, размещенных плагином (null - семейства нет в проекте)
        /// </summary>
        public static void GetFamiliesLintels(Document doc, out Family famSteelLintel, out Family famReinforcementLintel)
        {
            string nameSteel = LintelLangHelp.GetNamePar(LintelLangHelp.nameFamSteelLintel, new HT().GetLan());
            List<Family> families = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().ToList();
            famSteelLintel = families.FirstOrDefault(x => x.Name == nameSteel);
            famReinforcementLintel = families.FirstOrDefault(x => x.Name == LintelLangHelp.nameFamSbLintel);
        }

        /// <summary>
        /// Файл с легендами-шаблонами изображений (с сайта, вариант с курсивным шрифтом отдельно); при ошибке indexError = 1
        /// </summary>
        public static Document docImages(UIApplication uiapp, ref int indexError, bool italic)
        {
            string name = italic ? "BS_Ведомость перемычек курсив.rvt" : "BS_Ведомость перемычек.rvt";
            string path = Path.Combine(Path.GetTempPath(), name);
            try
            {
                using (DownloadFile download = new DownloadFile())
                    download.Download(new Ini().URL + @"DorriTia\Families\AR\Перемычки\" + name, path);
                return uiapp.Application.OpenDocumentFile(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(TR.GT("Не удалось получить файл изображений перемычек: ") + ex.Message);
                indexError = 1;
                return null;
            }
        }

        /// <summary>
        /// Копия легенд с указанными именами из файла шаблонов в проект
        /// </summary>
        public static List<View> CopyLegends(Document docImages, Document doc, List<string> ListNamesViews)
        {
            List<ElementId> ids = new FilteredElementCollector(docImages).OfClass(typeof(View)).Cast<View>()
                .Where(x => x.ViewType == ViewType.Legend && ListNamesViews.Contains(x.Name)).Select(x => x.Id).ToList();
            if (ids.Count == 0) return new List<View>();
            return ElementTransformUtils.CopyElements(docImages, ids, doc, Transform.Identity, new CopyPasteOptions())
                .Select(x => doc.GetElement(x)).OfType<View>().ToList();
        }

        /// <summary>
        /// Экземпляры семейства (только из ListElements, если он не пуст; только на уровне levelName, если задан)
        /// </summary>
        public static List<FamilyInstance> GetAllFamInsForFamily(Document doc, Family family, string levelName, List<Element> ListElements)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(x => x.Symbol.Family.Id == family.Id)
                .Where(x => ListElements == null || ListElements.Count == 0 || ListElements.Any(e => e.Id == x.Id))
                .Where(x => string.IsNullOrEmpty(levelName) || doc.GetElement(x.LevelId)?.Name == levelName).ToList();
        }

        /// <summary>
        /// Включен ли параметр-переключатель (Да/Нет) у элемента
        /// </summary>
        public static bool GetValueFromLintelParam(Element el, string namePar)
        {
            Parameter par = el.GetParameters(namePar).FirstOrDefault();
            return par != null && par.AsInteger() == 1;
        }

        /// <summary>
        /// Номера выносок размеров (с index, по порядку) и значения параметров перемычки в мм (экземпляр, иначе тип)
        /// </summary>
        public static void GetParametersFromElForDimensions(List<string> ListNames, FamilyInstance famIns, out List<string> ListNumbers, out List<string> ListValues, ref int index, string lang)
        {
            ListNumbers = new List<string>();
            ListValues = new List<string>();
            foreach (string name in ListNames)
            {
                string namePar = LintelLangHelp.GetNamePar(name, lang);
                Parameter par = famIns.GetParameters(namePar).FirstOrDefault() ?? famIns.Symbol.GetParameters(namePar).FirstOrDefault();
                ListNumbers.Add(index.ToString());
                ListValues.Add(par == null ? "" : Math.Round(par.AsDouble() * 304.8).ToString(CultureInfo.InvariantCulture));
                index++;
            }
        }

        /// <summary>
        /// Позиция (параметр nameParPos) вложенной части перемычки по имени семейства (nameFamily) или типа части
        /// </summary>
        public static string GetValueFromParamPartOfLintel(FamilyInstance famIns, string namePart, string nameParPos, bool nameFamily)
        {
            foreach (ElementId id in famIns.GetSubComponentIds())
            {
                FamilyInstance part = famIns.Document.GetElement(id) as FamilyInstance;
                if (part == null || (nameFamily ? part.Symbol.FamilyName : part.Symbol.Name) != namePart) continue;
                Parameter par = part.GetParameters(nameParPos).FirstOrDefault() ?? part.Symbol.GetParameters(nameParPos).FirstOrDefault();
                return par == null ? "" : par.AsString() ?? par.AsValueString() ?? "";
            }
            return "";
        }

        /// <summary>
        /// Отметка низа перемычки от нуля проекта, м: "+2.100", "-0.450"
        /// </summary>
        public static string GetElevation(FamilyInstance famIns, string lang)
        {
            Level level = famIns.Document.GetElement(famIns.LevelId) as Level;
            double elevation = (level == null ? 0 : level.Elevation) + (famIns.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM)?.AsDouble() ?? 0);
            double m = Math.Round(elevation * 0.3048, 3);
            return (m > 0 ? "+" : m < 0 ? "-" : "±") + Math.Abs(m).ToString("0.000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Изображение из файла - в параметр "Изображение" перемычки; загруженные изображения копятся в ListImages
        /// </summary>
        public static void SetImageParam(Document doc, string fullPath, string nameForImage, FamilyInstance famIns, ref List<ImageType> ListImages)
        {
            ImageType image = ListImages.FirstOrDefault(x => Path.GetFileNameWithoutExtension(x.Path) == nameForImage);
            if (image == null)
            {
                image = ImageType.Create(doc, new ImageTypeOptions(fullPath, false, ImageTypeSource.Import));
                ListImages.Add(image);
            }
            famIns.get_Parameter(BuiltInParameter.ALL_MODEL_IMAGE)?.Set(image.Id);
        }

        /// <summary>
        /// Выноска с текстом "#номер" получает значение
        /// </summary>
        public static void SetValueAnnotationSymbol(List<AnnotationSymbol> ListVynosky, string number, string value)
        {
            foreach (AnnotationSymbol vynoska in ListVynosky)
            {
                Parameter par = vynoska.GetParameters(LintelsHelp.paramVynoskaVerh).FirstOrDefault();
                if (par != null && par.AsString() == "#" + number)
                    par.Set(value);
            }
        }

        /// <summary>
        /// Изображение легенды в JPG с именем nameImage: в папку pathServer или во временную папку; возвращает путь к файлу
        /// </summary>
        public static string CreateImage(View legend, Transaction tx, UIDocument uidoc, Document doc, string nameImage, bool serverPath, string pathServer)
        {
            string folder = serverPath ? pathServer : Path.Combine(Path.GetTempPath(), "DorriTia", "Lintels");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, nameImage + ".jpg");
            ImageExportOptions options = new ImageExportOptions
            {
                ExportRange = ExportRange.SetOfViews,
                FilePath = Path.Combine(folder, nameImage),
                HLRandWFViewsFileType = ImageFileType.JPEGLossless,
                ImageResolution = ImageResolution.DPI_300,
                ZoomType = ZoomFitType.Zoom,
                Zoom = 100
            };
            options.SetViewsAndSheets(new List<ElementId>() { legend.Id });
            doc.ExportImage(options);
            // Revit дописывает к имени файла тип и имя вида: файл переименовывается в nameImage.jpg
            string exported = Directory.GetFiles(folder, nameImage + "*.jpg").OrderByDescending(File.GetLastWriteTime).FirstOrDefault();
            if (exported != null && exported != path)
            {
                if (File.Exists(path)) File.Delete(path);
                File.Move(exported, path);
            }
            return path;
        }

        /// <summary>
        /// Окна-предупреждения Revit (TaskDialog) на время работы закрываются кнопкой по умолчанию
        /// </summary>
        public static void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs e)
        {
            if (e is TaskDialogShowingEventArgs)
                e.OverrideResult((int)TaskDialogResult.Ok);
        }

        /// <summary>
        /// Прочие окна при копировании легенд между документами (одинаковые типы и параметры) подтверждаются
        /// </summary>
        public static void UiAppOnDialogBoxShowing(object sender, DialogBoxShowingEventArgs e, Application app)
        {
            if (!(e is TaskDialogShowingEventArgs) && app.Documents.Size > 1)
                e.OverrideResult((int)DialogResult.OK);
        }
    }

    /// <summary>
    /// Временные легенды ведомости перемычек помечаются хранилищем и удаляются после работы (и остатки прошлой работы)
    /// </summary>
    public static class CrearForVedomostLintel
    {
        private const string nameSchema = "BS_VedomostLintel";

        public static void CreateEntityWelding(View view)
        {
            Schema schema = Schema.ListSchemas().FirstOrDefault(x => x.SchemaName == nameSchema);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(Guid.NewGuid());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.AddSimpleField("Temp", typeof(string));
                schemaBuilder.SetSchemaName(nameSchema);
                schema = schemaBuilder.Finish();
            }
            Entity ent = new Entity(schema);
            ent.Set("Temp", "Да");
            view.SetEntity(ent);
        }

        public static void ClearAllForVedomostLintel(Document doc)
        {
            Schema schema = Schema.ListSchemas().FirstOrDefault(x => x.SchemaName == nameSchema);
            if (schema == null) return;
            List<ElementId> ids = new FilteredElementCollector(doc).OfClass(typeof(View)).Where(x => x.GetEntity(schema).IsValid()).Select(x => x.Id).ToList();
            if (ids.Count != 0) doc.Delete(ids);
        }
    }
}
