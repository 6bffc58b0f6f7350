/*
 * Registers a Revit external application that builds one ribbon tab of command buttons, sets up
 * dockable panes, hooks application events and registers three dynamic updaters for detail
 * components and lines. OnStartup drives it all: it stores the add-in folder and UI application in
 * static fields, installs an assembly resolver, calls AddRibbonPanel, then subscribes idle,
 * view-activation and initialization handlers. The idle handlers share state with other classes:
 * ConstPlug.firstRunRevit gates a one-time pane hiding step, and
 * UpdateDetailForUpdater.ListWorkElem queues detail lines that OnIdlingWelding edits in one
 * transaction before it registers the lines updater again. ClearText hides captions through the
 * Autodesk.Windows ribbon, so it must run after a panel is filled.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Reflection;
using System.Windows.Media.Imaging;
using Binding = Autodesk.Revit.DB.Binding;
using RibbonPanel = Autodesk.Revit.UI.RibbonPanel;
using RibbonItem = Autodesk.Revit.UI.RibbonItem;

namespace LannoVo
{
    /// <summary>
    /// Revit creates this class through the IExternalApplication contract, calls OnStartup once
    /// when the add-in loads and OnShutdown when the session ends; every ribbon item it creates
    /// points back into this same assembly.
    /// </summary>
    class App : IExternalApplication
    {
      
        /// <summary>
        /// Holds the UIControlledApplication given to OnStartup so code outside that method can
        /// reach it later; it stays null until OnStartup has run.
        /// </summary>
        public static UIControlledApplication _a;
        /// <summary>
        /// Set once in OnStartup from the controlled application's per-user add-ins folder.
        /// </summary>
        public static String CurrentUserAddinsLocation { get; set; }
        //ФОРМИРОВАНИЕ ПЕРВОЙ ВКЛАДКИ
        public static string tabName { get; set; }
        /// <summary>
        /// Together with tabName and nameCommand this is spliced into the command id that
        /// OnIdlingOpen builds, so the three values must match the tab, panel and button names of
        /// the command to be posted.
        /// </summary>
        public static string namePanel { get; set; }
        public static string nameCommand { get; set; }
        /// <summary>
        /// AddRibbonPanel compares this with the same literal it is initialised to, so the licence
        /// button is created only while the field still holds that value; it is public and
        /// writable, so a change before AddRibbonPanel runs leaves the licence panel without a
        /// button.
        /// </summary>
        public static string NamePluging = "DorriTia";
        /// <summary>
        /// Order matters here: the resolver is attached before any ribbon or pane code runs, the
        /// ribbon exists before Idling is subscribed so the first idle pass can find the tab, and
        /// each updater is registered before AddTrigger is called with its id. Returning Succeeded
        /// tells Revit the application started.
        /// </summary>
        public Result OnStartup(UIControlledApplication a)
        {
            //Загружаем в переменную путь к аддинам текущего пользователя  
            CurrentUserAddinsLocation = a.ControlledApplication.CurrentUserAddinsLocation;
            // Stored statically so code outside this class can reach the controlled application
            // after startup.
            _a = a;
            GARDELIX.Log.Delete(10);
            // Attached before AddRibbonPanel and the pane setup so that a type load from one of
            // the embedded libraries during those calls goes through AppDomain_AssemblyResolve;
            // nothing in this class removes the handler again.
            AppDomain.CurrentDomain.AssemblyResolve += AppDomain_AssemblyResolve;
           //Add RibbonPanel
            AddRibbonPanel(a);
            //Add plans
            if (new HT().GetLan() == "RU") SolraTro.LoadFamily.AddDockablePane(a);
            // The LoadViews pane is set up on every start, while the family pane on the line above
            // is set up only when HT().GetLan() returns "RU".
            LoadViews.AddDockablePane(a);
            // Idling never unsubscribes, so it runs on every idle event for the rest of the
            // session: it marks the tab, hides tabs listed in the settings and, once, hides two
            // panes.
            a.Idling += new EventHandler<IdlingEventArgs>(Idling);
            // Each view activation adds OnIdling, which removes itself after one run, so its work
            // happens once per activation as soon as Revit is idle again.
            a.ViewActivating += OnViewActivating;
            //установка refference
            a.ControlledApplication.ApplicationInitialized += OnApplicationInitialized;
            
            //Monitoring
            ParameterUpdaterChangeDetailComponents updater = new ParameterUpdaterChangeDetailComponents(a.ActiveAddInId);
            // The second argument registers the updater as optional, so documents changed while it
            // was active can later be opened without this add-in and without a missing-updater
            // warning.
            UpdaterRegistry.RegisterUpdater(updater, true);
            // Restricts this updater to detail components; with the geometry change type on the
            // next line, only geometry changes of those elements trigger it and other kinds of
            // change do not.
            ElementCategoryFilter genericSpecCategoryFilter = new ElementCategoryFilter(BuiltInCategory.OST_DetailComponents);
            UpdaterRegistry.AddTrigger(updater.GetUpdaterId(), genericSpecCategoryFilter, Element.GetChangeTypeGeometry());
            //магия длины линий
            ParameterUpdaterChangeDetailLines updaterLines = new ParameterUpdaterChangeDetailLines(a.ActiveAddInId);
            // Registered before its trigger is added, because AddTrigger needs an updater id the
            // registry already knows.
            UpdaterRegistry.RegisterUpdater(updaterLines, true);
            // The filter matches every element in the lines category, so model lines as well as
            // detail lines can trigger the updaters attached to it.
            ElementCategoryFilter genericSpecCategoryFilterLines = new ElementCategoryFilter(BuiltInCategory.OST_Lines);
            // This updater handles detail lines, so its trigger is on the lines category.
            UpdaterRegistry.AddTrigger(updaterLines.GetUpdaterId(), genericSpecCategoryFilterLines, Element.GetChangeTypeAny());
            //магия перенумерации узлов при удалении линий умного узла, ато при удалении линии не работает механизм и приходится перезапускать плагин
            ParameterUpdaterDeleteDetailLines updaterLinesD = new ParameterUpdaterDeleteDetailLines(a.ActiveAddInId);
            // Deletion is tracked by a separate updater with its own id, so its trigger can use
            // the deletion change type while the change updater keeps its any-change trigger.
            UpdaterRegistry.RegisterUpdater(updaterLinesD, true);
            // Deletion uses a separate updater that shares the same lines filter object.
            UpdaterRegistry.AddTrigger(updaterLinesD.GetUpdaterId(), genericSpecCategoryFilterLines, Element.GetChangeTypeElementDeletion());

            //ИЗМЕНЕНИЕ ДЛИНЫ ЛИНИИ В УЗЛАХ
            a.Idling += new EventHandler<IdlingEventArgs>(OnIdlingWelding);


            return Result.Succeeded;
        }
        /// <summary>
        /// Returns success without further work; the updaters, event handlers and assembly resolver
        /// set up in OnStartup are left as they are.
        /// </summary>
        public Result OnShutdown(UIControlledApplication a)
        {
            return Result.Succeeded;
        }
        //СОЗДАНИЕ ПАНЕЛИ КОМАНД
        static void AddRibbonPanel(UIControlledApplication application)
        {
            // Kept in a static property because ClearText calls below receive it and OnIdlingOpen
            // uses it in a command id; Idling computes TR.GT of the same literal on its own to
            // find this tab, so both must give the same string.
            tabName = TR.GT("BS • Общие");
            // CreateRibbonTab throws when a tab with this name already exists, so AddRibbonPanel
            // can only succeed once per session.
            application.CreateRibbonTab(tabName);
            // Every button below names this assembly path plus a full class name; Revit loads that
            // class from this file when the button is pressed, so each class string, including
            // those outside the LannoVo namespace, must exist in this assembly.
            string execLocation = Assembly.GetExecutingAssembly().Location;


            //КОПИРОВАНИЕ
            RibbonPanel panelCopy = application.CreateRibbonPanel(tabName, TR.GT("Копировать"));
            //Копия листа
            PushButtonData buttonData = new PushButtonData("CmdCopySheet",
               TR.GT("Копия\nлиста"), execLocation,
               "LannoVo.CopySheet");
            // AddItem returns the general RibbonItem, so the as-cast recovers the PushButton;
            // icons, tooltip and help are set on that returned button rather than on the data
            // object.
            Autodesk.Revit.UI.PushButton buttonCopySheet = panelCopy.AddItem(buttonData) as Autodesk.Revit.UI.PushButton;
            buttonCopySheet.ToolTip = TR.GT("Копия листа со всем содержимым");
            // Icons are WPF pack URIs into resources compiled into the LannoVo assembly;
            // LargeImage is shown when the button is displayed full size and Image when it is
            // shown small.
            buttonCopySheet.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.3 Копия листа.png"));
            buttonCopySheet.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Копия листа_16.png"));
            // The help address comes from HelpYouTubeVideos.GetLink with a topic key and 1;
            // pressing F1 while the button's tooltip is up opens it.
            buttonCopySheet.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия листа", 1)));
            //Копия видов
            PushButtonData buttonDataCopyViews = new PushButtonData("CmdCopyViews",
            TR.GT("Копия\nвидов"), execLocation,
            "LannoVo.CopyViews");
            Autodesk.Revit.UI.PushButton buttonCopyViews = panelCopy.AddItem(buttonDataCopyViews) as Autodesk.Revit.UI.PushButton;
            buttonCopyViews.ToolTip = TR.GT("Копия выбранных видов в диспетчере проекта");
            buttonCopyViews.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.24 Копия выбранных видов.png"));
            buttonCopyViews.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Копия выбранных видов_16.png"));
            buttonCopyViews.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия видов", 1)));
            //Копия спекц
            PushButtonData buttonDataCopySpecification = new PushButtonData("CmdCopySchedules",
            TR.GT("Копия\nспек"), execLocation,
            "LannoVo.CopySchedules");
            Autodesk.Revit.UI.PushButton buttonCopySpecification = panelCopy.AddItem(buttonDataCopySpecification) as Autodesk.Revit.UI.PushButton;
            buttonCopySpecification.ToolTip = TR.GT("Копия выбранных спецификаций с заменой фильтра");
            buttonCopySpecification.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/images/32/BS_Копия спек_32_96dpi.png"));
            buttonCopySpecification.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Копия спек_16_96dpi.png"));
            buttonCopySpecification.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия спецификаций", 1)));


            //ИЗМЕНЕНИЕ НАИМ

            RibbonPanel panelChangeNames = application.CreateRibbonPanel(tabName, TR.GT("Изменение наименований"));
            //ПРЕФИКС СУФИКС 
            PushButtonData buttonPrefix = new PushButtonData("CmdPrefix",
             TR.GT("Префикс\nСуффикс"), execLocation,
             "LannoVo.CmdPrefix");
            Autodesk.Revit.UI.PushButton buttonDataPrefix = panelChangeNames.AddItem(buttonPrefix) as Autodesk.Revit.UI.PushButton;
            buttonDataPrefix.ToolTip = TR.GT("Добавление суффикса и префикса у вида");
            // Only the icons depend on HT().GetLan(); caption and command stay the same, and any
            // value other than "RU" takes the else branch.
            if (new HT().GetLan() == "RU")
            {
                buttonDataPrefix.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.4 Суффикс префикс.png"));
                buttonDataPrefix.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Суффикс префикс_16.png"));
            }
            else
            {
                buttonDataPrefix.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_суффикс префикс_32.png"));
                buttonDataPrefix.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Cуффикс префикс_EN_16.png"));
            }
            buttonDataPrefix.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Суффикс префикс", 1)));
            //НАЙТИ ЗАМЕНИТЬ
            PushButtonData buttonSelectorView = new PushButtonData("CmdFindChange",
             TR.GT("Найти\nЗаменить"), execLocation,
             "LannoVo.FindChange");
            Autodesk.Revit.UI.PushButton buttonDataSelectorView = panelChangeNames.AddItem(buttonSelectorView) as Autodesk.Revit.UI.PushButton;
            buttonDataSelectorView.ToolTip = TR.GT("Найти и заменить текст");
            buttonDataSelectorView.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.1 Найти Заменить.png"));
            buttonDataSelectorView.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Найти Заменить_16.png"));
            buttonDataSelectorView.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Найти заменить", 1)));
            //ПЕРЕНУМЕРАТОР
            PushButtonData buttonSheet = new PushButtonData("CmdRenumberSheet",
                TR.GT("Пере-\nнумератор"), execLocation,
             "LannoVo.RenumberSheet");
            Autodesk.Revit.UI.PushButton buttonDataSheet = panelChangeNames.AddItem(buttonSheet) as Autodesk.Revit.UI.PushButton;
            buttonDataSheet.ToolTip = TR.GT("Перенумеровать выбранные листы");
            buttonDataSheet.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.5 Перенумератор листов.png"));
            buttonDataSheet.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Перенумератор листов_16.png"));
            buttonDataSheet.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Перенумератор листов", 1)));
            

            //УТИЛИТЫ

            RibbonPanel panelUtil = application.CreateRibbonPanel(tabName, TR.GT("Утилиты"));
            //КОНТЕКСТНЫЙ ФИЛЬТР
            PushButtonData buttoncontexSelect = new PushButtonData("CmdContexSelect",
                  TR.GT("Контекстный\nфильтр"), execLocation,
                  "LannoVo.CmdContexSelect");
            Autodesk.Revit.UI.PushButton buttonContexSelect = panelUtil.AddItem(buttoncontexSelect) as Autodesk.Revit.UI.PushButton;
            buttonContexSelect.ToolTip =TR.GT("Контекстный выбор элементов по типам");
            buttonContexSelect.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.30 Контексный выбор.png"));
            buttonContexSelect.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Контексный выбор_16.png"));
            buttonContexSelect.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Контекстный фильтр", 1)));
            //КОПИЯ ИЗ ФАЙЛА
            PushButtonData buttonCopyFromFile = new PushButtonData("CmdCopyTemplates",
                  TR.GT("Копия\nиз файла"), execLocation,
                  "LannoVo.CopyTemplates");
            Autodesk.Revit.UI.PushButton buttonCopyFromFileCmd = panelUtil.AddItem(buttonCopyFromFile) as Autodesk.Revit.UI.PushButton;
            buttonCopyFromFileCmd.ToolTip = TR.GT("Копия различных элементов из другого документа");
            buttonCopyFromFileCmd.LargeImage = new BitmapImage(new Uri(
                      @"pack://application:,,,/LannoVo;component/images/BS_Копия из файла32.png"));
            buttonCopyFromFileCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Копия из файла_16.png"));
            buttonCopyFromFileCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия из файла", 1)));
            //МЕНЕДЖЕР DWG
            PushButtonData buttonManagerDWG = new PushButtonData("CmdManagerDWG",
            TR.GT("Менеджер\nDWG"), execLocation,
             "LannoVo.ManagerDWG");
            Autodesk.Revit.UI.PushButton buttonManagerDWGcmd = panelUtil.AddItem(buttonManagerDWG) as Autodesk.Revit.UI.PushButton;
            buttonManagerDWGcmd.ToolTip = TR.GT("Менеджер DWG");
            buttonManagerDWGcmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Менеджер двг32.png"));
            buttonManagerDWGcmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Менеджер двг_16.png"));
            buttonManagerDWGcmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Менеджер DWG", 1)));

            //ЗАПИСЬ ПАРАМЕТРОВ
            PulldownButtonData buttonWriteParameters = new PulldownButtonData("CmdWriteParameters", TR.GT("Запись параметров"));
            // A pulldown in a stack shows only its small image; its child buttons are not added
            // here but after AddStackedItems, because a PulldownButton only exists once its data
            // has been placed on a panel.
            buttonWriteParameters.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Family manager16.png"));

            //ПАРАМЕТР v2
            PushButtonData paramCalc2 = new PushButtonData("CmdSummaParameter",
               TR.GT("Сумма параметра"), execLocation,
               "LannoVo.SummaParameter");
            // Data objects that go into AddStackedItems get their tooltip, image and help before
            // placement, unlike the AddItem buttons above, which are configured afterwards on the
            // returned object.
            paramCalc2.ToolTip = TR.GT("Сумма значений выбранного параметра у элементов");
            paramCalc2.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.33 Сумма значений параметров.png"));
            paramCalc2.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Сумма параметра", 1)));
            //ЗАКРЕПИТЬ ЭЛЕМЕНТЫ
            PushButtonData pinElements = new PushButtonData("CmdPinElements",
              TR.GT("Закрепить элементы"), execLocation,
               "LannoVo.PinElements");
            pinElements.ToolTip = TR.GT("Закрепить или открепить все оси, уровни, связи и DWG в проекте");
            pinElements.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Закрепление16.png"));
            pinElements.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Закрепить элементы", 1)));

            //ПАНЕЛЬ
            IList<Autodesk.Revit.UI.RibbonItem> ribbonItemsParam = panelUtil.AddStackedItems(paramCalc2, pinElements, buttonWriteParameters);
            // The pulldown is found by its data name rather than by position, and the cast to
            // PulldownButton is valid only because that name belongs to the PulldownButtonData;
            // renaming one without the other leaves the pulldown empty.
            foreach (Autodesk.Revit.UI.RibbonItem ribbonItem in ribbonItemsParam)
            {
                //ЗАПИСЬ ПАРАМЕТРОВ
                if (ribbonItem.Name == "CmdWriteParameters")
                {
                    PushButtonData transferParameter = new PushButtonData("CmdTransferParameter",
                    TR.GT("Перенос параметра"), execLocation, "LannoVo.TransferParameter");
                    // AddPushButton appends in call order, so the list shows transfer, room
                    // number, Id, workset and level, with one more entry at the end in the RU
                    // case.
                    PushButton TransferParameter = ((PulldownButton)ribbonItem).AddPushButton(transferParameter);
                    TransferParameter.ToolTip = TR.GT("Перенос значения элемента из параметра в параметр");
                    TransferParameter.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Перенос параметра32.png"));
                    TransferParameter.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Перенос параметра_16.png"));
                    TransferParameter.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Перенос параметра", 1)));
                    PushButtonData writeCountRoom = new PushButtonData("CmdWriteNumberRoom",
                  TR.GT("Номер помещения"), execLocation, "LannoVo.WriteNumberRoom");
                    PushButton WriteNumberRoom = ((PulldownButton)ribbonItem).AddPushButton(writeCountRoom);
                    WriteNumberRoom.ToolTip = TR.GT("Запись номера помещения в указанный параметр");
                    WriteNumberRoom.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Номер помещения32.png"));
                    WriteNumberRoom.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Номер помещения_16.png"));
                    WriteNumberRoom.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Номер помещения", 1)));
                    PushButtonData writeIdToParameter = new PushButtonData("cmdIdToParameter",
                  TR.GT("Запись Id"), execLocation, "LannoVo.IdToParameter");
                    PushButton IdToParameter = ((PulldownButton)ribbonItem).AddPushButton(writeIdToParameter);
                    IdToParameter.ToolTip = TR.GT("Запись Id в параметр");
                    IdToParameter.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Запись Id32.png"));
                    IdToParameter.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Запись Id_16.png"));
                    IdToParameter.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Запись Id", 1)));
                    PushButtonData writeWorksetToParameter = new PushButtonData("cmdWorksetToParameter",
                  TR.GT("Запись раб.набора"), execLocation, "LannoVo.WorksetToParameter");
                    PushButton WorksetToParameter = ((PulldownButton)ribbonItem).AddPushButton(writeWorksetToParameter);
                    WorksetToParameter.ToolTip = TR.GT("Запись рабочего набора в параметр");
                    WorksetToParameter.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Запись раб. наборов32.png"));
                    WorksetToParameter.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Запись раб. наборов_16.png"));
                    WorksetToParameter.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Запись рабочего набора", 1)));
                    PushButtonData fillLevel = new PushButtonData("CmdFillLevel",
                  TR.GT("Номер уровня"), execLocation, "LannoVo.LevelToParameter");
                    PushButton LevelToParameter = ((PulldownButton)ribbonItem).AddPushButton(fillLevel);
                    LevelToParameter.ToolTip = TR.GT("Заполнение параметра элементы значением имени уровня, на котором он расположен");
                    LevelToParameter.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Номер уровня32.png"));
                    LevelToParameter.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Номер уровня_16.png"));
                    LevelToParameter.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Номер уровня", 1)));
                    // The entry for filling a parameter from a form is appended last and only when
                    // HT().GetLan() returns "RU"; unlike its neighbours it gets no contextual
                    // help.
                    if (new HT().GetLan() == "RU") {
                        PushButtonData fillFormName = new PushButtonData("CmdWriteParameterFromForm", TR.GT("Параметр из формы"), execLocation, "LannoVo.WriteParameterFromForm");
                        PushButton ToFormName = ((PulldownButton)ribbonItem).AddPushButton(fillFormName);
                        ToFormName.ToolTip = TR.GT("Заполнение параметра из формы, в которой он расположен");
                        ToFormName.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Номер секции_32.png"));
                        ToFormName.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Номер секции_16.png"));
                    }
                }
               
                }
            // Runs right after the utilities panel is filled, because ClearText walks the panel's
            // existing items; the name passed is the same TR.GT result used to create the panel,
            // which ClearText compares with panel.Source.Name.
            ClearText(tabName, TR.GT("Утилиты"));

            //РАБОТА С ВИДАМИ

            RibbonPanel panelWorkView = application.CreateRibbonPanel(tabName, TR.GT("Работа с видами"));
            #region Цветные фильтры
            // A split button needs a unique internal name and text; its children come from
            // AddPushButton below, and the first child added is the one initially shown on its
            // face.
            SplitButtonData cmdColorElementsSplit = new SplitButtonData("ColorElements", "ColorElements");
            
            SplitButton colorElemetsSplit = panelWorkView.AddItem(cmdColorElementsSplit) as SplitButton;
            PushButtonData buttonColorElements = new PushButtonData("cmdColorElements", TR.GT("Цветные\nфильтры"), execLocation,
                "LannoVo.ColorElements");
           
          PushButton buttonColorElementsCmd = colorElemetsSplit.AddPushButton(buttonColorElements);
            buttonColorElementsCmd.ToolTip = TR.GT("Плагин, позволяющий с помощью фильтров раскрасить элементы по значениям выбранного параметра");
            buttonColorElementsCmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Раскраска_32.png"));
            buttonColorElementsCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Раскраска_16.png"));
            buttonColorElementsCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Цветные фильтры", 1)));

            // Second child of the same split button, so deleting filters sits behind the same face
            // as creating them.
            PushButtonData buttonDeleteFilters = new PushButtonData("cmdDeleteColorFilters", TR.GT("Удалить\nфильтры"), execLocation,
                "LannoVo.DeleteColorFilters");
            PushButton buttonDeleteFiltersCmd = colorElemetsSplit.AddPushButton(buttonDeleteFilters);
            buttonDeleteFiltersCmd.ToolTip = TR.GT("Удаление ранее созданных фильтров");
            buttonDeleteFiltersCmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Раскраска_Убрать_32.png"));
            buttonDeleteFiltersCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Раскраска_Убрать_16.png"));
            buttonDeleteFiltersCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Цветные фильтры", 1)));
            #endregion



            //ИЗМЕНЕНИЕ ПОДРЕЗКИ
            PushButtonData buttonChageViewport = new PushButtonData("CmdChangeViewport",
                  TR.GT("Изменить\nподрезку"), execLocation,
                  "LannoVo.ChangeViewport");
            // The parentheses around the as-cast change nothing; this full-size button is added to
            // the views panel before the stacked trio below.
            PushButton buttonDataAvideoMon = (panelWorkView.AddItem(buttonChageViewport) as PushButton);
            buttonDataAvideoMon.ToolTip = TR.GT("Изменить область подрезки, указав 2 точки");
            buttonDataAvideoMon.LargeImage = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.17 Изменение области подрезки.png"));
            buttonDataAvideoMon.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Изменение области подрезки_16.png"));
            // Help variables are handled two ways in this method: link and link1 are reassigned
            // with a new object per button, while link2 and linkHelp are single objects set on
            // several buttons.
            var link12 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Изменить подрезку", 1));
            buttonDataAvideoMon.SetContextualHelp(link12);

            //ЧЕРТ ВИД-ЛЕГЕНДА
            PushButtonData buttonDetailView = new PushButtonData("cmdDetailViewToLegend",
           TR.GT("Черт.вид-легенда"), execLocation, "LannoVo.DetailViewToLegend");
            buttonDetailView.ToolTip = TR.GT("Создание нового чертежного вида по данным из легенды и наоборот");
            buttonDetailView.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.14 Копия чертежный вид - легенда.png"));
            ContextualHelp link = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Черт.вид-легенда", 1));
            buttonDetailView.SetContextualHelp(link);

            //ЗАМОРОЗКА ВИДА
            PushButtonData buttonFreeze = new PushButtonData("cmdFreeze",
           TR.GT("Заморозка вида"), execLocation, "LannoVo.Freeze");
            buttonFreeze.ToolTip = TR.GT("Заморозка вида через автокад");
            buttonFreeze.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.2 Заморозка.png"));
            link = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Заморозка вида", 1));
            buttonFreeze.SetContextualHelp(link);

            //КОПИЯ ФИЛЬТРОВ
            PushButtonData buttonCopyFilters = new PushButtonData("cmdCopyFilters",
           TR.GT("Копия фильтра"), execLocation, "LannoVo.CopyFilters");
            buttonCopyFilters.ToolTip = TR.GT("Копия фильтра с переорпределением графики с вида на вид");
            buttonCopyFilters.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Копия фильтров 16.png"));
            link = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия фильтров", 1));
            buttonCopyFilters.SetContextualHelp(link);

            IList<RibbonItem> ribbonItemsDetailView =
             panelWorkView.AddStackedItems(buttonDetailView, buttonFreeze, buttonCopyFilters);

            //ДИСПЕТЧЕР ВИДОВ
            if (new HT().GetLan() == "RU")
            {
                // In the RU case the view dispatcher is a small button stacked with the save-all
                // button, so it only needs Image; in the other branch it is a full-size button
                // with its own LargeImage and there is no save-all button.
                PushButtonData dispetcher = new PushButtonData("CmdLoadViews",
                TR.GT("Диспетчер\nвидов"), execLocation, "LannoVo.LoadViews");

                dispetcher.ToolTip = TR.GT("Открыть диспетчер открытых видов");
                dispetcher.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Диспетчер видов_16.png"));
                dispetcher.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Диспетчер открытых видов", 1)));

                PushButtonData saveall = new PushButtonData("cmdTotalSync",
                   TR.GT("Сохранить\nвсе"), execLocation, "LannoVo.TotalSync");

                saveall.ToolTip = TR.GT("Пакетная синхронизация или сохранение открытых документов");
                saveall.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Сохранить все_16.png"));
                saveall.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Сохранить все", 1)));

                IList<RibbonItem> dispectionViewItem =
                panelWorkView.AddStackedItems(dispetcher, saveall);
            }
            else
            {
                // Same internal name as in the RU branch; only one branch runs, so the name stays
                // unique within the panel.
                PushButtonData buttonLoadViews = new PushButtonData("CmdLoadViews",
            TR.GT("Диспетчер\nвидов"), execLocation, "LannoVo.LoadViews");
                PushButton buttonDataLoadViews = panelWorkView.AddItem(buttonLoadViews) as PushButton;
                buttonDataLoadViews.ToolTip = TR.GT("Открыть диспетчер открытых видов");
                buttonDataLoadViews.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Диспетчер видов_32.png"));
                buttonDataLoadViews.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Диспетчер видов_16.png"));
                buttonDataLoadViews.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Диспетчер открытых видов", 1)));
            }
            // Hides captions only inside the stacked rows of this panel; the full-size split
            // button, the viewport button and, outside RU, the dispatcher keep their text because
            // ClearText looks only inside row panels.
            ClearText(tabName, TR.GT("Работа с видами"));

            //ОФОРМЛЕНИЕ НА ЛИСТЕ

            RibbonPanel panelChange = application.CreateRibbonPanel(tabName, TR.GT("Оформление на листе"));
            //ФОРМАТ ЛИСТА
            PushButtonData formatshtamp = new PushButtonData("cmdshtampsize",
           TR.GT("Формат листа"), execLocation, "LannoVo.StampSize");
            formatshtamp.ToolTip = TR.GT("Добавление в параметр листа формата основной надписи");
            formatshtamp.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.11 Формат листа.png"));
            formatshtamp.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Формат листа", 1)));

            // ПЕЧАТЬ ПДФ
            PulldownButtonData PDFprintmenu = new PulldownButtonData("CmdButPrintPDF",
           TR.GT("Печать ПДФ"));
            PDFprintmenu.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.6 Печать в ПДФ.png"));
            //Экспорт в DWG
            PushButtonData АВпечать = new PushButtonData("cmdExportToDWG",
            TR.GT("Экспорт DWG"), execLocation, "LannoVo.ExportToDWG");
            АВпечать.ToolTip = TR.GT("Экспорт выбранных наборов листов в DWG, в т.ч. и из связанных моделей");
            АВпечать.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/Автокад.png"));
            АВпечать.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Экспорт в DWG", 1)));
            //ОФОРМЛЕНИЕ НА ЛИСТЕ
            IList<RibbonItem> ribbonItems = panelChange.AddStackedItems(formatshtamp, PDFprintmenu, АВпечать);

            // Same lookup-by-name pattern: the PDF pulldown is filled after placement with print,
            // create-set and set-manager entries, while the other two stacked items fail the name
            // check and are left alone.
            foreach (RibbonItem ribbonItem in ribbonItems)
            {
                //ПЕЧАТЬ ПДФ
                if (ribbonItem.Name == "CmdButPrintPDF")
                {

                    PushButtonData printpdf = new PushButtonData("cmdPrintPDF",
                   TR.GT("Печать PDF"), execLocation, "LannoVo.PrintPDF");
                    PushButton printPDF = ((PulldownButton)ribbonItem).AddPushButton(printpdf);
                    printPDF.ToolTip = TR.GT("Печать выбранных наборов листов в ПДФ");
                    printPDF.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.6 Печать в ПДФ.png"));
                    printPDF.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Печать в ПДФ_16.png"));
                    printPDF.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Печать PDF", 1)));
                    PushButtonData createPrintSet = new PushButtonData("cmdCreatePrintSet",
                    TR.GT("Создать набор"), execLocation, "LannoVo.CreatePrintSet");
                    PushButton CreatePrintSet = ((PulldownButton)ribbonItem).AddPushButton(createPrintSet);
                    CreatePrintSet.ToolTip = TR.GT("Создание набора печати из выбранных листов в диспетчере проекта");
                    CreatePrintSet.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Набор листов_16.png"));
                    CreatePrintSet.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Набор листов_16.png"));
                    CreatePrintSet.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Печать PDF", 1)));

                    PushButtonData managerPrintSet = new PushButtonData("cmdManagerPrintSet",
                   TR.GT("Менеджер наборов"), execLocation, "LannoVo.ManagerPrintSet");
                    PushButton ManagerPrintSet = ((PulldownButton)ribbonItem).AddPushButton(managerPrintSet);
                    ManagerPrintSet.ToolTip = TR.GT("Менеджер наборов печати");
                    ManagerPrintSet.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Настройки16.png"));
                    ManagerPrintSet.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Настройки_16.png"));
                    ManagerPrintSet.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Печать PDF", 1)));
           
                    
                }
          
            }
            //ГДЕ НАХОДИТСЯ ВИД
            PushButtonData buttonSectionTemp = new PushButtonData("cmdWhereView",
                TR.GT("Где вид?"), execLocation,
                "LannoVo.WhereView");
            buttonSectionTemp.ToolTip = TR.GT("Плагин, определяющий на какие листы вынесен вид");
            buttonSectionTemp.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Где спека_16.png"));
            buttonSectionTemp.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Где вид", 1)));


            //ВЫРАВНИВАНИЕ ВИДОВЫХ ЭКРАНОВ
            PushButtonData buttonDataVAlign = new PushButtonData("cmdalignviewports",
                TR.GT("Выровнять экраны"), execLocation, "LannoVo.AlignViewports");
            buttonDataVAlign.ToolTip = TR.GT("Выравнивание по центру одного видового экрана по другому");
            buttonDataVAlign.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.12 Выравнивание видовых экранов.png"));
            ContextualHelp link1 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Выравнивание видовых экранов", 1));
            buttonDataVAlign.SetContextualHelp(link1);


            //ВЫРАВНИВАНИЕ ВСЕХ СПЕЦИФИКАЦІЙ НА АТИВНОМ ЛИСТЕ
            PushButtonData buttonDataAlignSch = new PushButtonData("cmdAlignSchedule",
                TR.GT("Выровнять спеки"), execLocation, "LannoVo.AlignSchedule");
            buttonDataAlignSch.ToolTip = TR.GT("Выравнивание всех спецификаций на активном листе по самой верхней");
            buttonDataAlignSch.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.20 Выравнивание спецификаций на листе.png"));
            link1 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Выровнять спеки", 1));
            buttonDataAlignSch.SetContextualHelp(link1);

            IList<RibbonItem> ribbonElevations =
             panelChange.AddStackedItems(buttonSectionTemp, buttonDataVAlign, buttonDataAlignSch);
            //МОДЕЛИРОВАНИЕ

            RibbonPanel panelModel = application.CreateRibbonPanel(tabName, TR.GT("Моделирование"));

            //КОПИЯ СВОЙСТВ
            PushButtonData buttonCopyProperties = new PushButtonData("cmdCopyProperties", TR.GT("Копия\nсвойств"), execLocation, "LannoVo.CopyProperties");
            // Copy properties is the single full-size item on the modelling panel; the grid,
            // line-length and level buttons follow as one stack of three.
            PushButton iconCopyProperties = panelModel.AddItem(buttonCopyProperties) as PushButton;
            iconCopyProperties.ToolTip = TR.GT("Копия свойств с одного на другой элемент");
            iconCopyProperties.LargeImage =new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/копия свойств32.png"));
            iconCopyProperties.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Копия свойств_16.png"));
            iconCopyProperties.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Копия свойств", 1)));


            //2D-3D оси
            PushButtonData buttonTwoD = new PushButtonData("cmdtwod",
               TR.GT("2D/3D Оси"), execLocation,
               "LannoVo.TwoDgrid");
            buttonTwoD.ToolTip = TR.GT("Перевод осей из 2D в 3D формат и наоборот");
            buttonTwoD.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.7 2Д оси.png"));
            buttonTwoD.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("2D_3D оси", 1)));

            // ДЛИНА ЛИНИИ
            PushButtonData lengthLines = new PushButtonData("cmdLengthLines",
               TR.GT("Длина линий"), execLocation,
               "LannoVo.LengthLines");
            lengthLines.ToolTip = TR.GT("Подсчет общей длины всех выбранных линий");
            lengthLines.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.18 Подсчет длины линии.png"));
            link1 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Длина линий", 1));
            lengthLines.SetContextualHelp(link1);
            //ИЗМЕНИТЬ УРОВЕНЬ
            PushButtonData buttonChangeLevel = new PushButtonData("cmdChangeLevel",
                  TR.GT("Изменить уровень"), execLocation,
                  "LannoVo.ChangeLevel");
            buttonChangeLevel.ToolTip = TR.GT("Перенос элемнетов на другой уровень без изменения расположения их в пространстве");
            buttonChangeLevel.Image = new BitmapImage(new Uri(
               @"pack://application:,,,/LannoVo;component/Картинки/Общие/1.22 Переназначение уровня для элементов.png"));
            buttonChangeLevel.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Изменить уровень", 1)));


            IList<RibbonItem> ribbonModel =
             panelModel.AddStackedItems(buttonTwoD, lengthLines, buttonChangeLevel);

            //СПЕЦИФИКАЦИИ

            RibbonPanel panelSpecifications = application.CreateRibbonPanel(tabName, TR.GT("Спецификации"));

            //МАРКИ В  СПЕЦИФИКАЦИИ
            PushButtonData buttonSpecifications = new PushButtonData("cmdFillScheduleField",
               TR.GT("Марки\nв спеке"), execLocation,
               "LannoVo.FillScheduleField");
            buttonSpecifications.ToolTip = TR.GT("Заполнение выбранного параметра в спецификации");
            buttonSpecifications.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.13 Заполнение параметра в спецификации.png"));
            buttonSpecifications.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Марки в спецификации", 1)));
            //WordExcel
            PulldownButtonData expImpToExcelWord = new PulldownButtonData("CmdButWordExcel", TR.GT("Word/Excel"));
            expImpToExcelWord.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_ВордЭксель_16.png"));

            //ШИРИНА СТОЛБЦОВ
            PushButtonData buttonWightColumns = new PushButtonData("cmdWightColumns",
             TR.GT("Ширина"), execLocation,
             "LannoVo.WightColumns");
            buttonWightColumns.ToolTip = TR.GT("Быстрое изменение ширин столбцов в спецификациях");
            buttonWightColumns.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Спека ширина столбцов16.png"));
            buttonWightColumns.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Ширина столбцов", 1)));

   
            IList<RibbonItem> ribbonSpecifications =
             panelSpecifications.AddStackedItems(buttonSpecifications, expImpToExcelWord, buttonWightColumns);
            // The Word/Excel pulldown is found by name and gets two entries whose captions are
            // literal strings, not passed through TR.GT like the rest.
            foreach (RibbonItem ribbonItem in ribbonSpecifications)
            {
                //EXCEL
                if (ribbonItem.Name == "CmdButWordExcel")
                {
                    PushButtonData expImportToExcel = new PushButtonData("CmdExportImportExcel",
                       "Excel", execLocation, "LannoVo.ExportImportExcel");
                    PushButton ecxelToImportExport = ((PulldownButton)ribbonItem).AddPushButton(expImportToExcel);
                    ecxelToImportExport.ToolTip = TR.GT("Экспорт и импорт данных в эксель");
                    ecxelToImportExport.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Excel32.png"));
                    ecxelToImportExport.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Excel_16.png"));
                    ecxelToImportExport.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Excel", 1)));

                    PushButtonData expToWord = new PushButtonData("CmdExportWord",
                   "Word", execLocation, "LannoVo.ExportWord");
                    PushButton wordExp = ((PulldownButton)ribbonItem).AddPushButton(expToWord);
                    wordExp.ToolTip = TR.GT("Экспорт данных в Word");
                    wordExp.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Word32.png"));
                    wordExp.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Word_16.png"));
                    wordExp.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Word", 1)));

                }
            }

            //ВЕДОМОСТЬ СПЕЦИФИКАЦИЙ
            PushButtonData buttonMassageSchedule = new PushButtonData("CmdbScheduleSchedules",
               TR.GT("Ведомость\nспецификаций"), execLocation,
               "LannoVo.ScheduleSchedules");
            PushButton buttonDataMassageSchedule = (panelSpecifications.AddItem(buttonMassageSchedule) as PushButton);
            buttonDataMassageSchedule.ToolTip = TR.GT("Создание ведомости спецификаций на раздел");
            buttonDataMassageSchedule.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Спецификации32.png"));
            buttonDataMassageSchedule.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Спецификации_16.png"));
            buttonDataMassageSchedule.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Ведомость спецификаций", 1)));

            // 3Д вид
            RibbonPanel panel3DView = application.CreateRibbonPanel(tabName, TR.GT("3D вид"));

            //ПОДРЕЗКА 3Д ВИДА ПО УРОВНЯМ
            PushButtonData buttonSectionByLevels = new PushButtonData("CmdSectionBoxByLevels", TR.GT("Обрезка\nпо уровням"), execLocation, "LannoVo.SectionBoxByLevels");
            PushButton sectionBoxByLevels = panel3DView.AddItem(buttonSectionByLevels) as PushButton;
            sectionBoxByLevels.ToolTip = TR.GT("Подрезка 3д вида по выбранным уровням");
            sectionBoxByLevels.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/Картинки/Общие/1.30 Обрезка 3Д вида по уровням.png"));
            sectionBoxByLevels.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Обрезка 3Д вида по уровням_16.png"));
            sectionBoxByLevels.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Обрезка по уровням", 1)));


            //СПДС

            RibbonPanel panelCreateSPDS = application.CreateRibbonPanel(tabName, TR.GT("СПДС"));
            //ЛИНИЯ ОБРЫВА
            PushButtonData buttonSectionTemp1 = new PushButtonData("CmdLineHatch",
                   TR.GT("Линия обрыва"), execLocation,
                   "LannoVo.LineHatch");
            buttonSectionTemp1.ToolTip = TR.GT("Плагин по расстановке линии обрыва");
            buttonSectionTemp1.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Разрыв16.png"));
            // One help object is attached to the break line, elevation, leader, section and axis
            // buttons, so all five open the same address.
            ContextualHelp link2 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("СПДС", 1));
            buttonSectionTemp1.SetContextualHelp(link2);

            //ВЫСОТНАЯ ОТМЕТКА
            PushButtonData buttonElevetion = new PushButtonData("CmdElevetion",
                 TR.GT("Высотная отметка"), execLocation,
                 "LannoVo.Elevation");
            buttonElevetion.ToolTip = TR.GT("Плагин по расстановке высотной отметки");
            buttonElevetion.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Высота16.png"));
            buttonElevetion.SetContextualHelp(link2);

            //ВЫНОСКА
            PushButtonData buttonVynoska = new PushButtonData("CmdVynoska",
                TR.GT("Выноска"), execLocation,
                "LannoVo.Vynoska");
            buttonVynoska.ToolTip = TR.GT("Плагин по установке выноски");
            buttonVynoska.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Выноска16.png"));
            buttonVynoska.SetContextualHelp(link2);


            IList<RibbonItem> ribbonItemsSPDSText =
             panelCreateSPDS.AddStackedItems(buttonSectionTemp1, buttonElevetion, buttonVynoska);


            //РАЗРЕЗ
            PushButtonData buttonSection = new PushButtonData("CmdSection",
                   TR.GT("Разрез"), execLocation,
                   "LannoVo.Section");
            buttonSection.ToolTip = TR.GT("Плагин по расстановке разреза");
            buttonSection.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Разрез16.png"));
            buttonSection.SetContextualHelp(link2);

            // ОТДЕЛЬНАЯ ОСЬ
            PushButtonData buttonAxis = new PushButtonData("CmdAxis",
          TR.GT("Отдельная ось"), execLocation,
          "LannoVo.Axis");
            buttonAxis.ToolTip = TR.GT("Плагин по расстановке отдельной оси");
            buttonAxis.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Отдельная ось16.png"));
            buttonAxis.SetContextualHelp(link2);

            //ПОЛЬЗОВАТЕЛЬСКИЕ КНОПКИ
            PulldownButtonData pulldownCustomButton = new PulldownButtonData("CmdCustomButton", TR.GT("Пользовательские кнопки"));
            // Stacked third next to section and axis; its nine children are added after placement
            // in the loop below.
            pulldownCustomButton.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_none_16.png"));

            IList<RibbonItem> ribbonItemsSPDS =
               panelCreateSPDS.AddStackedItems(buttonSection, buttonAxis, pulldownCustomButton);

            // The custom pulldown receives eight numbered buttons mapped to CustomButton1 through
            // CustomButton8 and a settings entry last, all sharing linkHelp.
            foreach (RibbonItem ribbonItem in ribbonItemsSPDS)
            {           
                //ПОЛЬЗОВАТЕЛЬСКИЕ КНОПКИ
                if (ribbonItem.Name == "CmdCustomButton")
                {
                    PushButtonData buttonCustomButton1 = new PushButtonData("CmdCustomButton1",
                       TR.GT("Кнопка 1"), execLocation, "LannoVo.CustomButton1");
                    PushButton pulldownCustomButton1 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton1);
                    pulldownCustomButton1.ToolTip = TR.GT("Пользовательская кнопка 1");
                    pulldownCustomButton1.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_1_32.png"));
                    pulldownCustomButton1.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_1_16.png"));
                    ContextualHelp linkHelp = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Горячие семейства", 1));
                    pulldownCustomButton1.SetContextualHelp(linkHelp);
                    PushButtonData buttonCustomButton2 = new PushButtonData("CmdCustomButton2",
                       TR.GT("Кнопка 2"), execLocation, "LannoVo.CustomButton2");
                    PushButton pulldownCustomButton2 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton2);
                    pulldownCustomButton2.ToolTip = TR.GT("Пользовательская кнопка 2");
                    pulldownCustomButton2.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_2_32.png"));
                    pulldownCustomButton2.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_2_16.png"));
                    pulldownCustomButton2.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton3 = new PushButtonData("CmdCustomButton3",
                       TR.GT("Кнопка 3"), execLocation, "LannoVo.CustomButton3");
                    PushButton pulldownCustomButton3 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton3);
                    pulldownCustomButton3.ToolTip = TR.GT("Пользовательская кнопка 3");
                    pulldownCustomButton3.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_3_32.png"));
                    pulldownCustomButton3.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_3_16.png"));
                    pulldownCustomButton3.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton4 = new PushButtonData("CmdCustomButton4",
                       TR.GT("Кнопка 4"), execLocation, "LannoVo.CustomButton4");
                    PushButton pulldownCustomButton4 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton4);
                    pulldownCustomButton4.ToolTip = TR.GT("Пользовательская кнопка 4");
                    pulldownCustomButton4.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_4_32.png"));
                    pulldownCustomButton4.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_4_16.png"));
                    pulldownCustomButton4.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton5 = new PushButtonData("CmdCustomButton5",
                       TR.GT("Кнопка 5"), execLocation, "LannoVo.CustomButton5");
                    PushButton pulldownCustomButton5 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton5);
                    pulldownCustomButton5.ToolTip = TR.GT("Пользовательская кнопка 5");
                    pulldownCustomButton5.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_5_32.png"));
                    pulldownCustomButton5.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_5_16.png"));
                    pulldownCustomButton5.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton6 = new PushButtonData("CmdCustomButton6",
                       TR.GT("Кнопка 6"), execLocation, "LannoVo.CustomButton6");
                    PushButton pulldownCustomButton6 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton6);
                    pulldownCustomButton6.ToolTip = TR.GT("Пользовательская кнопка 6");
                    pulldownCustomButton6.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_6_32.png"));
                    pulldownCustomButton6.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_6_16.png"));
                    pulldownCustomButton6.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton7 = new PushButtonData("CmdCustomButton7",
                       TR.GT("Кнопка 7"), execLocation, "LannoVo.CustomButton7");
                    PushButton pulldownCustomButton7 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton7);
                    pulldownCustomButton7.ToolTip = TR.GT("Пользовательская кнопка 7");
                    pulldownCustomButton7.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_7_32.png"));
                    pulldownCustomButton7.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_7_16.png"));
                    pulldownCustomButton7.SetContextualHelp(linkHelp);

                    PushButtonData buttonCustomButton8 = new PushButtonData("CmdCustomButton8",
                       TR.GT("Кнопка 8"), execLocation, "LannoVo.CustomButton8");
                    PushButton pulldownCustomButton8 = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButton8);
                    pulldownCustomButton8.ToolTip = TR.GT("Пользовательская кнопка 8");
                    pulldownCustomButton8.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_8_32.png"));
                    pulldownCustomButton8.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_8_16.png"));
                    pulldownCustomButton8.SetContextualHelp(linkHelp);


                    PushButtonData buttonCustomButtonSettings = new PushButtonData("CmdCustomButtonSettings",
                       TR.GT("Настройки"), execLocation, "LannoVo.SettingsCustomButtons");
                    PushButton pulldownCustomButtonSettings = ((PulldownButton)ribbonItem).AddPushButton(buttonCustomButtonSettings);
                    pulldownCustomButtonSettings.ToolTip = TR.GT("Настройка пользовательских кнопок");
                    pulldownCustomButtonSettings.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_hotkey_fire_32.png"));
                    pulldownCustomButtonSettings.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_hotkey_fire_16.png"));
                    pulldownCustomButtonSettings.SetContextualHelp(linkHelp);
                }
            }

            //ФИГУРНАЯ СКОБКА + СВАРКА + ПОСЛЕДОВАТЕЛЬНОСТЬ ЛИНИЙ
            if (new HT().GetLan() == "RU")
            {

                // Bracket, welding and the line-sequence pulldown form a third stack on the SPDS
                // panel and exist only when HT().GetLan() returns "RU".
                PushButtonData buttonBracket = new PushButtonData("CmdBracket",
                      TR.GT("Скобка"), execLocation,
                      "LannoVo.Bracket");
                buttonBracket.ToolTip = TR.GT("Плагин по созданию аннотации фигурной скобки");
                buttonBracket.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Фигурная ск_16.png"));

                PushButtonData buttonWeldingAngleField = new PushButtonData("CmdWeldingAngleField",
                     TR.GT("Сварка"), execLocation,
                     "LannoVo.CmdWelding");
                buttonWeldingAngleField.ToolTip = TR.GT("Плагин по созданию сварочных швов с помощью последовательности узлов");
                buttonWeldingAngleField.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Сварка шов_16.png"));

                PulldownButtonData FamilyLine = new PulldownButtonData("CmdFamByLine", TR.GT("Последовательность линий"));
                FamilyLine.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_ПУ_Польз_16.png"));
                IList<RibbonItem> ribbonItemsLines = panelCreateSPDS.AddStackedItems(buttonBracket, buttonWeldingAngleField, FamilyLine);
                // The pulldown is found by the name CmdFamByLine; its four entries are slope,
                // fence, waterproofing and a custom node sequence, in that order, each with its
                // own help object built from the same topic.
                foreach (RibbonItem ribbonItem in ribbonItemsLines)
                {                   
                    //ПОСЛЕДОВАТЕЛЬНОСТЬ ЛИНИЙ
                    if (ribbonItem.Name == "CmdFamByLine")
                    {
                        PushButtonData FamilySlope = new PushButtonData("CmdOtkos",
                        TR.GT("Откос"), execLocation, "LannoVo.Otkos");
                        PushButton Otkos = ((PulldownButton)ribbonItem).AddPushButton(FamilySlope);
                        Otkos.ToolTip = TR.GT("Создание линии аннотации откоса");
                        Otkos.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_ПУ_Откос_32.png"));
                        Otkos.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_ПУ_Откос_16.png"));
                        ContextualHelp link3 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Горячие семейства", 1));
                        Otkos.SetContextualHelp(link3);

                        PushButtonData FamilyNewVo = new PushButtonData("CmdFence",
                        TR.GT("Ограждение"), execLocation, "LannoVo.Fence");
                        PushButton Otmostka = ((PulldownButton)ribbonItem).AddPushButton(FamilyNewVo);
                        Otmostka.ToolTip = TR.GT("Создание линии аннотации ограждения");
                        Otmostka.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_ПУ_Ограждение_32.png"));
                        Otmostka.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_ПУ_Ограждение_16.png"));
                        ContextualHelp link5 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Горячие семейства", 1));
                        Otmostka.SetContextualHelp(link5);

                        PushButtonData FamilyVo = new PushButtonData("CmdWaterproofing",
                        TR.GT("Гидроизоляция"), execLocation, "LannoVo.Waterproofing");
                        PushButton Ed = ((PulldownButton)ribbonItem).AddPushButton(FamilyVo);
                        Ed.ToolTip = TR.GT("Создание линии аннотации гидроизоляции");
                        Ed.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_ПУ_Гидроизоляция_32.png"));
                        Ed.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Гидроизоляция_16.png"));
                        ContextualHelp link55 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Горячие семейства", 1));
                        Ed.SetContextualHelp(link55);

                        PushButtonData CustomSPDSLine = new PushButtonData("CmdCustomSPDSLine",
                        TR.GT("Последовательность узлов"), execLocation, "LannoVo.CustomSPDSLine");
                        PushButton CSPDS = ((PulldownButton)ribbonItem).AddPushButton(CustomSPDSLine);
                        CSPDS.ToolTip = TR.GT("Создание последовательности узлов на основе своих семейств");
                        CSPDS.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_ПУ_Польз_32.png"));
                        CSPDS.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_ПУ_Польз_16.png"));
                        ContextualHelp link56 = new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Горячие семейства", 1));
                        CSPDS.SetContextualHelp(link56);
                    }
                    
                }
            }




            // Called after the stacks but before the GOST split button is added, so that split
            // button is not yet on the panel when captions are hidden; ClearText would also pass
            // it over because it is not inside a row panel.
            ClearText(tabName, TR.GT("СПДС"));

            //Спеки по ГОСТ
            SplitButtonData cmdScheduleGOST = new SplitButtonData("ScheduleGOST", "ScheduleGOST");
            // Added to the SPDS panel as a full-size item after the stacked rows; its first child,
            // the create command, is the initial face and the update command is second.
            SplitButton cmdScheduleGOSTSplit = panelCreateSPDS.AddItem(cmdScheduleGOST) as SplitButton;

            PushButtonData buttonScheduleGOST = new PushButtonData("cmdScheduleGOST",
                TR.GT("Спека\nпо ГОСТ"), execLocation,
                "LannoVo.ScheduleGOST");
    
            PushButton buttonScheduleGOSTCmd =  cmdScheduleGOSTSplit.AddPushButton(buttonScheduleGOST);
            buttonScheduleGOSTCmd.ToolTip = TR.GT("Создание накладок по спецификациям для придания им ГОСТовского стиля");
            buttonScheduleGOSTCmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Спека по ГОСТ_32.png"));
            buttonScheduleGOSTCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Спека по ГОСТ_16.png"));
            buttonScheduleGOSTCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Спецификации по ГОСТ", 1)));

            PushButtonData buttonUpgrateScheduleGOST = new PushButtonData("cmdUpgrateScheduleGOST",
                TR.GT("Обновить\nспеки"), execLocation,
                "LannoVo.UpgrateScheduleGOST");
            PushButton buttonUpgrateScheduleGOSTCmd =    cmdScheduleGOSTSplit.AddPushButton(buttonUpgrateScheduleGOST);
            buttonUpgrateScheduleGOSTCmd.ToolTip = TR.GT("Обновление накладок по спецификациям");
            buttonUpgrateScheduleGOSTCmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Спека по ГОСТ_Обновление_32.png"));
            buttonUpgrateScheduleGOSTCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Спека по ГОСТ_Обновление_16.png"));
            buttonUpgrateScheduleGOSTCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Спецификации по ГОСТ", 1)));

            //КОЛЛИЗИИ //onlyForRU
            if (new HT().GetLan() == "RU")
            {
                // The clash panel is created only when HT().GetLan() returns "RU", so the other
                // panels are the same in both languages apart from its absence.
                RibbonPanel panelClash = application.CreateRibbonPanel(tabName, TR.GT("Коллизии"));

                PushButtonData bimCritic = new PushButtonData("CmdClash",
                    TR.GT("Коллизии"), execLocation,
                    "LannoVo.CmdClash");
                PushButton bimCriticCmd = panelClash.AddItem(bimCritic) as PushButton;
                bimCriticCmd.ToolTip = TR.GT("Просмотр коллизий из отчета Navisworks");
                bimCriticCmd.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/Коллизии32.png"));
                bimCriticCmd.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Коллизии_16.png"));
                bimCriticCmd.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Коллизии", 1)));
            }

            // ПОМЕТКИ
            RibbonPanel panelNotes = application.CreateRibbonPanel(tabName, TR.GT("Пометки"));

            //Кнопочное меню
            SplitButtonData cmdNotesSplit = new SplitButtonData("Notes", "Notes");
            // The notes split button holds three commands in order: note by point, note by element
            // and the notes manager.
            SplitButton cmdSplitLengNotes = panelNotes.AddItem(cmdNotesSplit) as SplitButton;

            //ПОМЕТКА ПО ТОЧКЕ
            PushButtonData buttonNoteByPoint = new PushButtonData("cmdNoteRevitByPoint",
             TR.GT("Пометка\nпо точке"), execLocation,
             "LannoVo.NoteRevitByPoint");

            PushButton noteRevitByPoint = cmdSplitLengNotes.AddPushButton(buttonNoteByPoint);
            noteRevitByPoint.ToolTip = TR.GT("Поставить пометку по точке");
            noteRevitByPoint.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Пометки по точке_32.png"));
            noteRevitByPoint.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Пометки по точке_16.png"));
            noteRevitByPoint.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Пометки", 1)));

            //ПОМЕТКА ПО ЭЛЕМЕНТУ
            PushButtonData buttonNoteByElement = new PushButtonData("cmdNoteRevitByElement",
               TR.GT("Пометка\nпо элементу"), execLocation,
               "LannoVo.NoteRevitByElement");

            PushButton noteRevitByElement = cmdSplitLengNotes.AddPushButton(buttonNoteByElement);
            noteRevitByElement.ToolTip = TR.GT("Поставить пометку по элементу");
            noteRevitByElement.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Пометки Объект_32.png"));
            noteRevitByElement.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Пометки Объект_16.png"));
            noteRevitByElement.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Пометки", 1)));

            //МЕНЕДЖЕР ПОМЕТОК
            PushButtonData buttonNoteManagaer = new PushButtonData("cmdNotesManager", TR.GT("Менеджер\nпометок"), execLocation, "LannoVo.CmdNotes");
            PushButton noteManager = cmdSplitLengNotes.AddPushButton(buttonNoteManagaer);
            noteManager.ToolTip = TR.GT("Менеджер нанесенных пометок");
            noteManager.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Пометки_Менеджер_32.png"));
            noteManager.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Пометки_Менеджер_16.png"));
            noteManager.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Пометки", 1)));


            //КОПИЯ ИЗ СВЯЗИ
            RibbonPanel panelMonitoringElements = application.CreateRibbonPanel(tabName, TR.GT("Копия из связи"));
            // The copy-from-link split button holds copy-and-monitor first and the monitoring
            // manager second.
            SplitButtonData cmdMonitoringSplit = new SplitButtonData("CopyAndMonitiring", "CopyAndMonitiring");
            SplitButton cmdSplitMonitoring = panelMonitoringElements.AddItem(cmdMonitoringSplit) as SplitButton;

            //КОПИЯ И МОНИТОРИНГ
            PushButtonData buttonCopyElements = new PushButtonData("cmdCopyElementsFromLink",
              TR.GT("Копия и\nмониторинг"), execLocation,
              "LannoVo.CopyElementsFromLink");

            PushButton copyElementsFromLink = cmdSplitMonitoring.AddPushButton(buttonCopyElements);
            copyElementsFromLink.ToolTip = TR.GT("Плагин  по копированию и мониторингу элементов из связи");
            copyElementsFromLink.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_СуперМониторинг_32.png"));
            copyElementsFromLink.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_СуперМониторинг_16.png"));
            copyElementsFromLink.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Супер копия и мониторинг", 1)));

            //МЕНЕДЖЕР МОНИТОРИНГА
            PushButtonData buttonManagerMonitoring = new PushButtonData("cmdManagerMonitoring",
               TR.GT("Менеджер\n мониторинга"), execLocation,
               "LannoVo.CmdManagerMonitoring");

            PushButton managerMonitoring = cmdSplitMonitoring.AddPushButton(buttonManagerMonitoring);
            managerMonitoring.ToolTip = TR.GT("Менеджер замониторенных элементов");
            managerMonitoring.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_СуперМониторингПросмотр_32.png"));
            managerMonitoring.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_СуперМониторингПросмотр_16.png"));
            managerMonitoring.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Супер копия и мониторинг", 1)));



            //СЕМЕЙСТВА //onlyForRU
            if (new HT().GetLan() == "RU")
            {
                RibbonPanel panelFamily = application.CreateRibbonPanel(tabName, TR.GT("Семейства"));

                // The class name lies in the SolraTro namespace, the same one whose dockable pane
                // OnStartup sets up in the RU case; this button gets no contextual help.
                PushButtonData buttonFamily = new PushButtonData("CmdLoadFamily",
                  TR.GT("DorriTia\nCемейства"), execLocation,
                  "SolraTro.LoadFamily");
                PushButton familyLoader = panelFamily.AddItem(buttonFamily) as PushButton;
                familyLoader.ToolTip = TR.GT("Загрузка семейств с сервера");
                familyLoader.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/BS_Семейства 2.png"));
                familyLoader.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Семейства_16.png"));

            }

            //НАСТРОЙКИ
            RibbonPanel panelSetting = application.CreateRibbonPanel(tabName, TR.GT("Настройки"));

            PushButtonData buttonSettings = new PushButtonData("cmdSettings",
               TR.GT("Настройки"), execLocation,
               "LannoVo.Settings");
            // Revit creates LannoVo.Availability to decide whether the settings button is enabled,
            // so that class must implement IExternalCommandAvailability in this assembly.
            buttonSettings.AvailabilityClassName = "LannoVo.Availability";
            PushButton panelSettings = panelSetting.AddItem(buttonSettings) as PushButton;
            panelSettings.ToolTip = TR.GT("Настройки плагина");
            panelSettings.LargeImage = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/Настройки32.png"));
            panelSettings.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_Настройки_16.png"));
            panelSettings.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Цветные вкладки Скрытие вкладок", 1)));

            //ЛИЦЕНЗИЯ
            RibbonPanel panelLicence = application.CreateRibbonPanel(tabName, TR.GT("Лицензия"));
            #region Лицензия 
            //ВВЕДЕНИЕ СЕРИЙНИКА И ЛИЦЕНЗИИ
            PushButtonData buttonLicense = null;
            PushButton licenseRevit = null;
            BitmapImage logo = null;
            // The licence panel is always created, but its single button is added only when
            // NamePluging still equals this literal; logo is kept in a local so the loaded image
            // object becomes the LargeImage.
            if (NamePluging == "DorriTia")
            {
                // The command class is in the Torrefen namespace yet, like every other button, is
                // loaded from execLocation.
                buttonLicense = new PushButtonData("CmdLicense",
                TR.GT("DorriTia\nлицензия"), execLocation,
                "Torrefen.ShowLic");
                licenseRevit = panelLicence.AddItem(buttonLicense) as PushButton;
                licenseRevit.ToolTip = TR.GT("Лицензия DorriTia");
                logo = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/DorriTia Logo.png"));
                licenseRevit.LargeImage = logo;
                licenseRevit.Image = new BitmapImage(new Uri(@"pack://application:,,,/LannoVo;component/images/16/BS_DorriTia Logo_16.png"));
                licenseRevit.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, "https://www.plugin-site.example/"));
            }               
                #endregion


        }

        // обработчик изменения вида Для обработчика вда в каждой вкладке
        private void OnViewActivating(object sender, ViewActivatingEventArgs e)
        {
            // The sender is the UIApplication raising the event; each activation adds one more
            // OnIdling subscription, and since OnIdling removes one per run, several activations
            // before an idle event give the same number of runs.
            UIApplication app = sender as UIApplication;
            app.Idling += new EventHandler<IdlingEventArgs>(OnIdling);
        }
        /// <summary>
        /// Works like OnViewActivating but for the event raised after activation, adding OnIdling
        /// in the same way.
        /// </summary>
        private void OnViewActivated(object sender, ViewActivatedEventArgs e)
        {
            UIApplication app = sender as UIApplication;
            app.Idling += new EventHandler<IdlingEventArgs>(OnIdling);
        }
        /// <summary>
        /// Reads the tab-colour setting on each run, applies ChangeColorTabs when it says "Нет",
        /// and removes one OnIdling subscription so each subscription runs once.
        /// </summary>
        private void OnIdling(object sender, IdlingEventArgs e)
        {
            UIApplication app = sender as UIApplication;
            // The Config object is built with an empty string on every run, so the value is read
            // anew and a changed setting is picked up at the next run.
            GARDELIX.Config set = new GARDELIX.Config("");
            // A missing key gives the default "Да", which leaves the branch below untaken; only
            // the exact value "Нет" reaches ChangeColorTabs.
            string flag = set.Read("FrmSettingstp1rbt1", "Да");
            if (app != null)
            {
                // The ChangeColorTabs instance is not kept, so whatever it does happens in its
                // constructor with this UI application and 1.
                if (flag == "Нет")
                {   //отключение рандома
                    ChangeColorTabs tabs = new ChangeColorTabs(app, 1);
                }
            }
            // A freshly created delegate still removes the earlier subscription, because delegate
            // equality compares target and method; without this the handler would fire on every
            // later idle event.
            app.Idling -= new EventHandler<IdlingEventArgs>(OnIdling);
        }

        ///РЕДАКТИРОВАНИЕ ВНЕШНЕГО РАЗМЕРА УЗЛА ПРИ ИЗМЕНЕНИИ ЛИНИИ
        private void OnIdlingWelding(object sender, IdlingEventArgs e)
        {
            // Runs on every idle event but does nothing while UpdateDetailForUpdater.ListWorkElem
            // is empty; lines queued there are edited here in one transaction, which an updater
            // callback, already running inside Revit's own transaction, cannot open itself.
            if (UpdateDetailForUpdater.ListWorkElem.Count != 0)
            {
                try
                {
                    // Removes the updater with this fixed add-in and updater id before editing, so
                    // while it is unregistered the line changes made below cannot trigger it; any
                    // exception from the call, such as when no updater with that id is registered,
                    // is swallowed.
                    UpdaterRegistry.UnregisterUpdater(
              new UpdaterId(new AddInId(new Guid("b8a51c31-de00-4858-b154-d356c72a0c01")), new Guid("63CD2B98-5CC4-4ac3-AD24-52DD433AAB75")));
                }
                catch { }


                // The UI application comes from the event sender, and all edits go into the
                // document of its active UI document.
                UIApplication uiapp = sender as UIApplication;
                Document doc = uiapp.ActiveUIDocument.Document;
                // One transaction covers every queued line, so the edits land together as one undo
                // step whose name is "LannoVo" followed by the TR.GT text.
                using (Transaction trans = new Transaction(doc))
                {

                    trans.Start("LannoVo" + TR.GT(" Изменение линий"));
                    // Each line goes to HelpWeldingExtraLine.MainWorkWelding with an empty second
                    // argument; a throw for one line is caught, so the remaining lines are still
                    // processed and the transaction still commits.
                    foreach (DetailLine extraLine in UpdateDetailForUpdater.ListWorkElem)
                    {
                        try
                        {
                            HelpWeldingExtraLine.MainWorkWelding(extraLine, "");
                        }
                        catch { }
                    }
                    trans.Commit();

                }
                // The queue is replaced after the commit, so the next idle event sees a count of
                // zero and does nothing until new lines are queued.
                UpdateDetailForUpdater.ListWorkElem = new List<DetailLine>();

                // Registration uses a new instance built with the same fixed add-in GUID as the
                // unregister call above.
                ParameterUpdaterChangeDetailLines updaterLines =
                new ParameterUpdaterChangeDetailLines(
                    new Autodesk.Revit.DB.AddInId(new Guid("b8a51c31-de00-4858-b154-d356c72a0c01")));
                // Unregistering also drops the updater's triggers, so a fresh updater is
                // registered and its any-change trigger on detail lines is added again.
                // Without AddTrigger it would be registered but would never fire.
                UpdaterRegistry.RegisterUpdater(updaterLines, true);
                // A new filter object is built here because the one from OnStartup was a local
                // there; it selects the same lines category.
                ElementCategoryFilter genericSpecCategoryFilterLines = new ElementCategoryFilter(BuiltInCategory.OST_Lines);
                UpdaterRegistry.AddTrigger(updaterLines.GetUpdaterId(), genericSpecCategoryFilterLines, Element.GetChangeTypeAny());
            }
        }
        /// <summary>
        /// Posts one ribbon command from idle time: it builds an id in the CustomCtrl_ form Revit
        /// uses for add-in buttons, looks it up and posts it, then unsubscribes so it acts on a
        /// single idle event. With tabName "T", namePanel "P" and nameCommand "C" the string is
        /// CustomCtrl_%CustomCtrl_%T%P%C. PostCommand only queues the command; it runs after the
        /// current event handler returns.
        /// </summary>
        private static void OnIdlingOpen(object sender, IdlingEventArgs e)
        {
            UIApplication uiApp = sender as UIApplication;
            Autodesk.Revit.ApplicationServices.Application app = sender as Autodesk.Revit.ApplicationServices.Application;
            string commandName = @"CustomCtrl_%CustomCtrl_%" + tabName + "%" + namePanel + "%" + nameCommand;
            RevitCommandId commandId = RevitCommandId.LookupCommandId(commandName);
            uiApp.PostCommand(commandId);
            uiApp.Idling -= new EventHandler<IdlingEventArgs>(OnIdlingOpen);
        }
        /// <summary>
        /// Hides button captions in one panel through the Autodesk.Windows ribbon control. It walks
        /// all tabs, keeps those whose Id equals tabName, then panels whose Source.Name equals the
        /// given panel name, and changes only items inside RibbonRowPanel rows, which is where
        /// stacked items sit; full-size buttons added directly to a panel keep their text.
        /// </summary>
        private static void ClearText(string tabName, string ribbnPanelName)
        {
            RibbonControl ribbonDorriTia = ComponentManager.Ribbon;

            foreach (RibbonTab tab in ribbonDorriTia.Tabs)
                if (tab.Id == tabName)
                    foreach (Autodesk.Windows.RibbonPanel panel in tab.Panels)
                        if (panel.Source.Name == ribbnPanelName)
                        {
                            RibbonItemCollection collection = panel.Source.Items;
                            foreach (Autodesk.Windows.RibbonItem item in collection)
                            {
                                // Inside a row, each RibbonButton gets ShowText false, and each
                                // RibbonSplitButton has every one of its child items' captions
                                // hidden.
                                if (item is RibbonRowPanel)
                                {
                                    RibbonRowPanel rowPanel = item as RibbonRowPanel;
                                    foreach (Autodesk.Windows.RibbonItem itemList in rowPanel.Items)
                                    {
                                        if (itemList is Autodesk.Windows.RibbonButton)
                                        {
                                            Autodesk.Windows.RibbonButton cmd = itemList as Autodesk.Windows.RibbonButton;
                                            cmd.ShowText = false;
                                        }

                                        // The two type checks are separate ifs, so an item
                                        // matching both types is handled by both branches.
                                        if (itemList is RibbonSplitButton)
                                        {
                                            RibbonSplitButton cmd = itemList as RibbonSplitButton;
                                            foreach (Autodesk.Windows.RibbonItem item1 in cmd.Items)
                                            {
                                                item1.ShowText = false;
                                            }

                                        }
                                    }

                                }



                            }



                        }




        }

        //ОПИСАНИЕ ВКЛАДКИ, СКРЫТИЕ ВКЛАДОК И ПАНЕЛЕЙ ПРИ ПЕРВОМ ЗАПУСКЕ
        private void Idling(object sender, IdlingEventArgs e)
        {
            // Runs on every idle event: it first marks this add-in's tab, then hides other tabs
            // listed in the settings, and finally, on the first idle with an open document, hides
            // two dockable panes and clears ConstPlug.firstRunRevit.
            RibbonControl ribbon = ComponentManager.Ribbon;
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                // The tab is found by computing TR.GT of the same literal used to create it rather
                // than reading tabName; both must give the same string for the tab to be marked.
                if (tab.Id == TR.GT("BS • Общие"))
                {
                    // The description marks the own tab so the hiding loop below never hides it,
                    // even when its title appears in the saved list.
                    tab.Description = "BS_Common";
                }
            }
            // Config is created with an empty string and read on every idle event, so a changed
            // list applies at the next idle.
            GARDELIX.Config set = new GARDELIX.Config("");
            // The list is stored as one string with '$' between tab titles; an empty or missing
            // value skips hiding altogether.
            string hideTabs = set.Read("FrmSettingsBSCommonHideTabs", "");
            if (!string.IsNullOrEmpty(hideTabs))
            {
                // For example "A$B" splits into "A" and "B", and each ribbon tab whose Title
                // equals either one exactly, apart from the marked tab, is made invisible.
                string[] tabNames = hideTabs.Split('$');
                if (tabNames.Length != 0)
                {
                    foreach (RibbonTab tab in ComponentManager.Ribbon.Tabs)
                    {
                        foreach (string name in tabNames)
                        {
                            // This loop only ever sets IsVisible to false, and since it runs on
                            // every idle event, a listed tab shown again by hand is hidden again
                            // at the next idle.
                            if (name == tab.Title && tab.Description != "BS_Common") tab.IsVisible = false;
                        }
                    }
                }
            }
            UIApplication uiapp = sender as UIApplication;
            // Both conditions must hold: nothing happens while no document is active, and the
            // shared flag makes the step run once for as long as nothing sets it back to true.
            if (uiapp.ActiveUIDocument != null && ConstPlug.firstRunRevit)
            {
                try
                {
                    // Each pane is hidden in its own try so that an exception on the first does
                    // not skip the second; errors are discarded.
                    DockablePaneId paneId = new DockablePaneId(new Guid("{414662A4-7180-43D9-9A19-40F488E6D8D9}"));
                    DockablePane pane = uiapp.GetDockablePane(paneId);
                    pane.Hide();
                }
                catch { }
                try
                {
                    DockablePaneId paneId = new DockablePaneId(new Guid("{48E72CF1-781B-4817-93BC-BB6FE9EA7DF6}"));
                    DockablePane pane = uiapp.GetDockablePane(paneId);
                    pane.Hide();
                }
                catch { }
                // Cleared after both attempts whether or not they succeeded, so a pane that failed
                // to hide is not retried on later idle events.
                ConstPlug.firstRunRevit = false;
            }
        }

        /// <summary>
        /// Runs once Revit finishes initializing: it hands the application to LoadViews and
        /// subscribes LoadViews handlers to the document opened, closed and created events, then
        /// wraps the application in a UIApplication to subscribe LoadViews to view activation.
        /// </summary>
        private void OnApplicationInitialized(object sender, ApplicationInitializedEventArgs e)
        {
            Autodesk.Revit.ApplicationServices.Application app = sender as Autodesk.Revit.ApplicationServices.Application;
            LoadViews.SetRevitApplication(app);
            app.DocumentOpened += LoadViews.OnDocumentOpened;
            app.DocumentClosed += LoadViews.OnDocumentClosed;
            app.DocumentCreated += LoadViews.OnDocumentCreated;
            // A UIApplication is built from the database-level Application because the sender of
            // this event is that Application, which has no ViewActivated event.
            UIApplication uiapp = new UIApplication(app);
            uiapp.ViewActivated += LoadViews.OnViewActivated;
        }

        /// <summary>
        /// Called by the runtime when normal assembly lookup fails. The requested full name is
        /// tested with Contains, so any version or culture of these libraries matches; a request
        /// such as "netDxf, Version=…, Culture=neutral" loads the netDxf bytes embedded in
        /// Properties.Resources. Returning null for any other name lets the original load failure
        /// stand.
        /// </summary>
        private static Assembly AppDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Assembly.Load with a byte array loads the library image from the embedded resource
            // bytes instead of from a file, so these libraries are found even when no copy sits
            // next to the add-in.
            if (args.Name.Contains("netDxf"))
                return Assembly.Load(Properties.Resources.netDxf);
            else if (args.Name.Contains("Microsoft.Office.Interop.Excel"))
                return Assembly.Load(Properties.Resources.Microsoft_Office_Interop_Excel);
            else if (args.Name.Contains("Microsoft.Office.Interop.Word"))
                return Assembly.Load(Properties.Resources.Microsoft_Office_Interop_Word);
            else if (args.Name.Contains("Microsoft.Data.SqlClient"))
                return Assembly.Load(Properties.Resources.Microsoft_Data_SqlClient);
            else if (args.Name.Contains("HtmlAgilityPack"))
                return Assembly.Load(Properties.Resources.HtmlAgilityPack);
            else
                return null;
        }
    }
}
