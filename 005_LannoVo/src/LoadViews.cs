using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace LannoVo
{
    /// <summary>
    /// Диспетчер открытых видов: панель со списком открытых документов и их видов
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class LoadViews : IExternalCommand
    {
        /// <summary>
        /// Id панели (его же App скрывает при первом запуске)
        /// </summary>
        private static string sguid = "{48E72CF1-781B-4817-93BC-BB6FE9EA7DF6}";
        private static UFForm form;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Диспетчер видов" });
            try
            {
                DockablePane pane = commandData.Application.GetDockablePane(new DockablePaneId(new Guid(sguid)));
                form.Init();
                pane.Show();
            }
            catch (Exception exc)
            { TaskDialog.Show(TR.GT("Внимание!"), exc.Message); }
            return Result.Succeeded;
        }

        /// <summary>
        /// Панель регистрируется только при запуске Revit
        /// </summary>
        public static void AddDockablePane(UIControlledApplication application)
        {
            try
            {
                form = new UFForm();
                application.RegisterDockablePane(new DockablePaneId(new Guid(sguid)), TR.GT("Диспетчер видов"), form);
            }
            catch (Exception exc)
            { TaskDialog.Show(TR.GT("Внимание!"), exc.Message); }
        }

        public static void SetRevitApplication(Autodesk.Revit.ApplicationServices.Application app)
        {
            if (form == null) return;
            form.app = app;
            form.Init();
        }

        // Дерево перестраивается при каждом изменении состава документов и видов
        public static void OnDocumentOpened(object sender, DocumentOpenedEventArgs e) => form?.Init();
        public static void OnDocumentClosed(object sender, DocumentClosedEventArgs e) => form?.Init();
        public static void OnDocumentCreated(object sender, DocumentCreatedEventArgs e) => form?.Init();
        public static void OnViewActivated(object sender, ViewActivatedEventArgs e) => form?.Init();
    }
}
