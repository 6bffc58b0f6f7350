using System;
using System.Reflection;
using LannoVo;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using static LannoVo.TR;

namespace SolraTro
{
    internal static class UserFamily
    {
        /// <summary>
        /// Create a new ribbon tab with a panel and one push button
        /// that opens the families pane
        /// </summary>
        public static void AddRibbonPanel(UIControlledApplication application)
        {
            // Revit refuses a second tab with the same name, so this must run only once per
            // session.
            string tabName = "BS • Family";

            // Create ribbon tab.
            application.CreateRibbonTab(tabName);

            // Add a new ribbon panel.
            RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, TR.GT("DorriTia\ncемейства"));

            // Get dll assembly path
            string thisAssemblyPath = Assembly.GetExecutingAssembly().Location;

            // Create a push button for the LoadFamily command
            PushButtonData pushButtonData = new PushButtonData(
                    "CmdLoadFamily",
                    TR.GT("Загрузить\nсемейства"),
                    thisAssemblyPath,
                    "SolraTro.LoadFamily");

            PushButton pushButton = ribbonPanel.AddItem(pushButtonData) as PushButton;
            pushButton.ToolTip = TR.GT("Загрузка семейств с сервера");


        }

    }

    /// <summary>
    /// Command that shows the dockable families pane.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class LoadFamily : IExternalCommand
    {
        /// <summary>
        /// UI Document
        /// </summary>
        UIDocument uidoc;

        /// <summary>
        /// Application Document
        /// </summary>
        Document doc;


        /// <summary>
        /// The same id is used to register the pane and to look it up. A different value would not
        /// find the registered pane.
        /// </summary>
        private static string sguid = "{414662A4-7180-43D9-9A19-40F488E6D8D9}";
        /// <summary>
        /// Set by AddDockablePane. If registration failed, form.Init() in Execute throws, and the
        /// catch below shows the message.
        /// </summary>
        private static UFForm form;
        public Result Execute(
          ExternalCommandData commandData, ref string message, ElementSet elements)
        {


            UIApplication uiApp = commandData.Application;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            // get hold of the current document
            uidoc = uiApp.ActiveUIDocument;
            doc = uidoc.Document;



            try
            {

                DockablePaneId id = new DockablePaneId(new Guid(sguid));
                DockablePane form1 = null;


                form1 = commandData.Application.GetDockablePane(id);

                if (form1 != null)
                {
                    // Reloads only when the pane was hidden, so an open pane keeps its filters and
                    // page.
                    if (!form1.IsShown()) form.Init();
                    form1.Show();
                }
            }
            catch (Exception exc)
            { TaskDialog.Show(TR.GT("Внимание!"), exc.Message); }

            return Result.Succeeded;
        }

        /// <summary>
        /// Dockable panes can only be registered while Revit is starting up.
        /// </summary>
        public static void AddDockablePane(UIControlledApplication application)
        {
            try
            {
                form = new UFForm(application); // UI forms creating
                DockablePaneId id = new DockablePaneId(new Guid(sguid));
                application.RegisterDockablePane(id, TR.GT("DorriTia семейства"), form);

            }
            catch (Exception exc)
            { TaskDialog.Show(TR.GT("Внимание!"), exc.Message); }



        }




    }
}
