// Заглушка (stand-in) типа Revit API Autodesk.Revit.ApplicationServices.Application.
using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Application(string versionNumber = "2024") { VersionNumber = versionNumber; }
        public string VersionNumber { get; }
        public string VersionName => "Autodesk Revit " + VersionNumber;
        public LanguageType Language { get; set; } = LanguageType.Russian;
        public string SharedParametersFilename { get; set; } = "";
        public string ExportIFCCategoryTable { get; set; } = "";
        // Угол, меньше которого направления считаются совпадающими (0,1°)
        public double AngleTolerance => Math.PI / 1800;
        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
        public DocumentSet Documents { get; } = new DocumentSet();

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;
        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;
        public event EventHandler<DocumentClosedEventArgs> DocumentClosed;
        public event EventHandler<Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs> ApplicationInitialized;

        // Хост сообщает о завершении запуска
        public void RaiseApplicationInitialized() => ApplicationInitialized?.Invoke(this, new Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs());

        // Файл общих параметров читается из SharedParametersFilename
        public DefinitionFile OpenSharedParameterFile() =>
            string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename) ? null : new DefinitionFile(SharedParametersFilename);

        // Открытый файл - пустой документ с этим путём (содержимого .rvt заглушка не читает)
        public Document OpenDocumentFile(string fileName)
        {
            if (!File.Exists(fileName)) throw new Autodesk.Revit.Exceptions.FileArgumentNotFoundException("The file does not exist: " + fileName);
            Document d = new Document(this, fileName, Path.GetExtension(fileName).ToLower() == ".rfa");
            DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(d));
            return d;
        }
        public Document NewProjectDocument(string templateFileName)
        {
            Document d = new Document(this);
            DocumentCreated?.Invoke(this, new DocumentCreatedEventArgs(d));
            return d;
        }
        public Document NewProjectDocument(UnitSystem unitSystem)
        {
            Document d = NewProjectDocument("");
            d.SetUnits(new Units(unitSystem));
            return d;
        }
        public Document OpenDocumentFile(ModelPath modelPath, OpenOptions openOptions) => OpenDocumentFile(ModelPathUtils.ConvertModelPathToUserVisiblePath(modelPath));
        internal void OnDocumentClosed(Document document) => DocumentClosed?.Invoke(this, new DocumentClosedEventArgs(document));
    }
}
