/*
 * Sets up the add-in when Revit loads it. OnStartup records the user add-ins folder, calls
 * Log.Delete, builds one ribbon tab of command buttons and registers a geometry-change updater for
 * doors, windows and generic models. AddRibbonPanel runs before the updater is registered, so an
 * exception while building the ribbon, such as an icon that fails to load, stops startup before
 * the updater exists. Every button except the license one points at this assembly's own file and
 * names its command class by full type name, and Revit loads that class when the button is used.
 * OnShutdown only reports success.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace BriraRel
{
    /// <summary>
    /// Revit calls OnStartup once as it loads the add-in and OnShutdown once as it closes. The only
    /// state kept between calls is the two static members below.
    /// </summary>
    class App : IExternalApplication
    {
        /// <summary>
        /// Public, static and not readonly, so any code in the process can read or reassign this
        /// one shared value. Nothing in this class reads it.
        /// </summary>
        public static string NamePluging = "DorriTia";
        /// <summary>
        /// A static auto-property, so it stays null until OnStartup has run. After that it holds
        /// the folder Revit reports for the current user's add-ins until something sets it again.
        /// </summary>
        public static string CurrentUserAddinsLocation { get; set; }
        /// <summary>
        /// The steps run in a fixed order: folder, log, ribbon, updater, trigger, language. Only
        /// the last step is guarded, so an exception from any earlier step leaves the later ones
        /// undone and reaches Revit instead of a Result.
        /// </summary>
        public Result OnStartup(UIControlledApplication a)
        {
            // Assigned first, so the value is already set when Log.Delete, the ribbon code and the
            // updater constructor run.
            CurrentUserAddinsLocation = a.ControlledApplication.CurrentUserAddinsLocation;
            // Runs before any ribbon work, so an exception thrown here ends OnStartup before the
            // tab exists. The argument 10 is passed to Log unchanged.
            Log.Delete(10);
            // Placed before updater registration, so a failure anywhere in AddRibbonPanel also
            // means the updater below is never registered or triggered.
            AddRibbonPanel(a);
            // The updater is built with this add-in's ActiveAddInId, which Revit uses to tie the
            // updater to the add-in that owns it.
            ParameterUpdaterChangeLocationElements Updater = new ParameterUpdaterChangeLocationElements(a.ActiveAddInId);

            // Registration has to come before AddTrigger, because the trigger is attached through
            // the id that GetUpdaterId returns. The true argument marks the updater as optional,
            // so Revit does not warn when a document it has changed is later opened without this
            // add-in.
            UpdaterRegistry.RegisterUpdater(Updater, true);

            // An element passes this OR filter if it belongs to any one of the three categories.
            // Elements of every other category are ignored by the updater, even when their
            // geometry changes.
            LogicalOrFilter filter = new LogicalOrFilter(new List<ElementFilter>()
            {
            new ElementCategoryFilter(BuiltInCategory.OST_Doors),
            new ElementCategoryFilter(BuiltInCategory.OST_Windows),
            new ElementCategoryFilter(BuiltInCategory.OST_GenericModel)
            });

            // GetChangeTypeGeometry limits the trigger to geometry changes of elements that pass
            // the filter. For example, moving a door fires it, while editing only a text parameter
            // of that door does not fire it through this trigger.
            UpdaterRegistry.AddTrigger(Updater.GetUpdaterId(), filter, Element.GetChangeTypeGeometry());
            // Any exception from TR.UpdateLanguage is caught and discarded, so startup still
            // returns Succeeded whatever that call does.
            try
            {
                // Runs after the ribbon has been built and the updater has been registered.
                TR.UpdateLanguage();
            }
            catch { }
            // Reached only when every step above finished without throwing. Failures earlier in
            // the method surface as exceptions, never as Result.Failed.
            return Result.Succeeded;
        }
        /// <summary>
        /// Returns Succeeded without doing any work.
        /// </summary>
        public Result OnShutdown(UIControlledApplication a) => Result.Succeeded;
        /// <summary>
        /// Builds one tab with its panels in a fixed order. Revit shows panels in the order they
        /// are created and buttons in the order they are added, so moving a block here moves it on
        /// the ribbon.
        /// </summary>
        static void AddRibbonPanel(UIControlledApplication application)
        {
            // The name is kept in tab so that every CreateRibbonPanel call below uses exactly the
            // same string. Revit's CreateRibbonTab throws if a tab with this name already exists,
            // and that stops the whole ribbon from being built.
            string tab = TR.GT("BS • АР"); // Наименование пользовательской вкладки 
                                           // Создаем вкладку на ленте
            application.CreateRibbonTab(tab);
            // The location of this add-in's own DLL. Every button except the license one passes
            // it, so each of those command classes must be compiled into this assembly.
            string path = Assembly.GetExecutingAssembly().Location;

            // BS Инсоляция
            RibbonPanel ribbonPanel = application.CreateRibbonPanel(tab, TR.GT("Расчет инсоляции"));
            // PushButtonData takes an internal name, the visible text, the assembly path and the
            // full name of the command class. The internal name must be unique in the panel. The
            // "\n" in the text splits the label over two lines on the large button.
            PushButtonData pbd_CalcSun = new PushButtonData("CmdCalculateSun", TR.GT("Расчет\nинсоляции"), path, "BriraRel.CalculateSun");
            // For PushButtonData, AddItem returns a PushButton, so this cast yields the button
            // whose tooltip, icons and help are set below.
            PushButton pb_CalcSun = ribbonPanel.AddItem(pbd_CalcSun) as PushButton;
            // The tooltip text, like the label, is passed through TR.GT before Revit receives it.
            pb_CalcSun.ToolTip = TR.GT("Плагин по расчету инсоляции");
            // The pack URI must point to an image built as a resource into the BriraRel assembly.
            // BitmapImage loads it in the constructor, so a wrong path or a renamed file throws
            // here and stops the rest of the ribbon from being built.
            var imageCalcSun = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Инсоляция_32.png"));
            // LargeImage is the 32-pixel icon used when the button is drawn large, and Image is
            // the 16-pixel one used at small size. Both come from resources built into BriraRel.
            pb_CalcSun.LargeImage = imageCalcSun;
            // The small icon sits in an images/16 subfolder, so both folder and file name must
            // match the resource path.
            pb_CalcSun.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Инсоляция_16.png"));
            // The help target comes from HelpYouTubeVideos.GetLink with a key string and 1, and is
            // attached as ContextualHelpType.ChmFile. Revit opens it when the user asks for help
            // on this button.
            pb_CalcSun.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Инсоляция", 1)));

            // A panel needs a name that is unique within the tab, and this one again passes
            // through TR.GT.
            RibbonPanel ribbonPanelRooms = application.CreateRibbonPanel(tab, TR.GT("Работа с помещениями"));
            // Revit looks up BriraRel.Flats in the file at path when the button is used, not here.
            // Renaming that class without updating this string leaves startup working but breaks
            // the button.
            PushButtonData pbd_Flats = new PushButtonData("CmdFlats", TR.GT("Квартирография"), path, "BriraRel.Flats");
            // Added first, so it is the leftmost button of the rooms panel.
            PushButton pb_Flats = ribbonPanelRooms.AddItem(pbd_Flats) as PushButton;
            pb_Flats.ToolTip = TR.GT("Расчет квартирографии");
            // As with the first button, a wrong pack URI throws in the BitmapImage constructor and
            // ends the ribbon build at this point.
            var icon_Flats = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Квартирография_32.png"));
            pb_Flats.LargeImage = icon_Flats;
            pb_Flats.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Квартирография_16.png"));
            // The help key is a plain string, so it must match whatever key GetLink expects for
            // this command.
            pb_Flats.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Квартирография", 1)));

            // The internal name CmdDeleteRooms and the class BriraRel.DeleteRooms differ only by
            // the Cmd prefix, which is the pattern most buttons here follow.
            PushButtonData pbd_DeleteRooms = new PushButtonData("CmdDeleteRooms", TR.GT("Удалить\nпомещения"), path, "BriraRel.DeleteRooms");
            PushButton pb_DeleteRooms = ribbonPanelRooms.AddItem(pbd_DeleteRooms) as PushButton;
            // The tooltip names both unplaced rooms and zones, so it should stay in line with what
            // the DeleteRooms command actually removes.
            pb_DeleteRooms.ToolTip = TR.GT("Удаление неразмещенных помещений и зон");
            // Pack URIs may contain spaces in file names, as here. The string must match the
            // resource path exactly as it is built into the assembly.
            var icon_DeleteRooms = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Удалить помещения_32.png"));
            pb_DeleteRooms.LargeImage = icon_DeleteRooms;
            pb_DeleteRooms.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Удалить помещения_16.png"));
            pb_DeleteRooms.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Удалить помещения", 1)));

            // Для растягивания помещений
            PushButtonData pbd_StretchSpaces = new PushButtonData("CmdStretchSpaces", TR.GT("Растянуть\nпомещения"), path, "BriraRel.StretchSpaces");
            // Third and last button of the rooms panel.
            PushButton pb_StretchSpaces = ribbonPanelRooms.AddItem(pbd_StretchSpaces) as PushButton;
            pb_StretchSpaces.ToolTip = TR.GT("Растянуть помещения по строительным конструкциям");
            // The icon files use a different base name from the command class, so renaming one
            // does not rename the other.
            var icon_StretchSpaces = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Растянуть пространства_32.png"));
            pb_StretchSpaces.LargeImage = icon_StretchSpaces;
            pb_StretchSpaces.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Растянуть пространства_16.png"));
            // Each button gets its own ContextualHelp object, even when the key matches another
            // button's.
            pb_StretchSpaces.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Растянуть помещения", 1)));


            // Для ведомости отделки
            RibbonPanel ribbonPanelFinish = application.CreateRibbonPanel(tab, TR.GT("Отделка помещений"));

            // Для отделки помещений
            PushButtonData pbd_applyFinishing = new PushButtonData("CmdCreateFinishing", TR.GT("Отделка\nпомещений"), path, "BriraRel.CreateFinishing");
            // First of seven buttons in the finishing panel, which is the largest panel on the
            // tab.
            PushButton pb_applyFinishing = ribbonPanelFinish.AddItem(pbd_applyFinishing) as PushButton;
            pb_applyFinishing.ToolTip = TR.GT("Формирование отделки у помещений");
            var icon_applyFinishing = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Отделка_32.png"));
            // Large and small icons are set separately, and a missing small icon throws just as a
            // missing large one does.
            pb_applyFinishing.LargeImage = icon_applyFinishing;
            pb_applyFinishing.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Отделка_16.png"));
            // The key "Отделка помещений" is reused by the next six buttons as well, except for
            // the sections button, which has its own key.
            pb_applyFinishing.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));

            //Вывод номера помещения в параметр стены и созданного списка
            PushButtonData pbd_RoomFinishing = new PushButtonData("CmdScheduleRoomFinishing", TR.GT("Запись номера\nпомещения"), path, "BriraRel.ScheduleRoomFinishing");
            // This and the next button write room numbers to finishing walls, and they come before
            // the schedule button in the panel.
            PushButton pb_RoomFinishing = ribbonPanelFinish.AddItem(pbd_RoomFinishing) as PushButton;
            pb_RoomFinishing.ToolTip = TR.GT("Запись значения номера помещения в параметр отделочной стенки");
            var icon_RoomFinishing = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Отделка номер помещения_32.png"));
            pb_RoomFinishing.LargeImage = icon_RoomFinishing;
            pb_RoomFinishing.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Отделка номер помещения_16.png"));
            // The help key is shared with the finishing command, so these buttons open the same
            // help target.
            pb_RoomFinishing.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));

            // The internal name and the class name again differ only by the Cmd prefix.
            PushButtonData pbd_AssemblyRoomFinishing = new PushButtonData("CmdAssemblyRoomFinishing", TR.GT("Сбор списка\nпомещений"), path, "BriraRel.AssemblyRoomFinishing");
            PushButton pb_AssemblyRoomFinishing = ribbonPanelFinish.AddItem(pbd_AssemblyRoomFinishing) as PushButton;
            pb_AssemblyRoomFinishing.ToolTip = TR.GT("Запись значения номера помещения в параметр отделочной стенки");
            var icon_AssemblyRoomFinishing = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Отделка список помещений_32.png"));
            // Icon file names carry the same wording as the panel's other finishing icons, so each
            // file has to be told apart by its suffix.
            pb_AssemblyRoomFinishing.LargeImage = icon_AssemblyRoomFinishing;
            pb_AssemblyRoomFinishing.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Отделка список помещений_16.png"));
            pb_AssemblyRoomFinishing.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));


            // Ведомность отделки
            PushButtonData pbd_SchedulefFinishing = new PushButtonData("CmdScheduleFinishing", TR.GT("Ведомость\nотделки"), path, "BriraRel.ScheduleFinishing");
            // The internal name CmdScheduleFinishing must stay distinct from
            // CmdScheduleRoomFinishing on the same panel.
            PushButton pb_SchedulefFinishing = ribbonPanelFinish.AddItem(pbd_SchedulefFinishing) as PushButton;
            pb_SchedulefFinishing.ToolTip = TR.GT("Расчет и создание спецификации помещений ведомости отделки помещений");
            var icon_SchedulefFinishing = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Ведомость отделки_32.png"));
            pb_SchedulefFinishing.LargeImage = icon_SchedulefFinishing;
            pb_SchedulefFinishing.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Ведомость отделки_16.png"));
            // Same shared help key as the other finishing buttons.
            pb_SchedulefFinishing.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));

            //Менеджер отделки
            PushButtonData pbd_ManagerFinishing = new PushButtonData("CmdManagerFinishing", TR.GT("Менеджер\nотделки"), path, "BriraRel.ManagerFinishing");
            // Opens BriraRel.ManagerFinishing from this assembly.
            PushButton pb_ManagerFinishing = ribbonPanelFinish.AddItem(pbd_ManagerFinishing) as PushButton;
            pb_ManagerFinishing.ToolTip = TR.GT("Просмотр всей информации об отделке в модели и управление ею");
            var icon_ManagerFinishing = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Менеджер отделки_32.png"));
            pb_ManagerFinishing.LargeImage = icon_ManagerFinishing;
            pb_ManagerFinishing.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Менеджер отделки_16.png"));
            // Same shared help key as the other finishing buttons.
            pb_ManagerFinishing.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));

            //Для плинтуса
            PushButtonData pbd_Plintus = new PushButtonData("CmdPlintus", TR.GT("Плинтус"), path, "BriraRel.Plintus");
            // The one-word label has no "\n", so it stays on a single line.
            PushButton pb_Plintus = ribbonPanelFinish.AddItem(pbd_Plintus) as PushButton;
            pb_Plintus.ToolTip = TR.GT("Расчет длины плинтуса по помещениям");
            var icon_Plintus = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Плинтус_32.png"));
            pb_Plintus.LargeImage = icon_Plintus;
            pb_Plintus.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Плинтус_16.png"));
            // Same shared help key as the other finishing buttons.
            pb_Plintus.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Отделка помещений", 1)));

            //Развертки помещений
            PushButtonData pbd_SectionRoom = new PushButtonData("CmdCreateSections", TR.GT("Развертки\nпомещений"), path, "BriraRel.CreateSections");
            // The internal name CmdCreateSections and the class CreateSections differ from the
            // visible label, which names room elevations.
            PushButton pb_SectionRoom = ribbonPanelFinish.AddItem(pbd_SectionRoom) as PushButton;
            pb_SectionRoom.ToolTip = TR.GT("Создание развертки помещений");
            var icon_SectionRoom = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Развертки_32.png"));
            pb_SectionRoom.LargeImage = icon_SectionRoom;
            pb_SectionRoom.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Развертки_16.png"));
            // This last finishing button uses its own help key instead of the shared one.
            pb_SectionRoom.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Развертки помещений", 1)));


            // BS_Перемычки
            RibbonPanel ribbonPanelLintels = application.CreateRibbonPanel(tab, TR.GT("Перемычки"));
            // The command class here is BriraRel.CmdLintels. Unlike most buttons, its type name
            // carries the Cmd prefix, so the string must keep it.
            PushButtonData pbd_Lintels = new PushButtonData("CmdLintels", TR.GT("Перемычки"), path, "BriraRel.CmdLintels");
            // First button of the lintels panel.
            PushButton pb_Lintels = ribbonPanelLintels.AddItem(pbd_Lintels) as PushButton;
            pb_Lintels.ToolTip = TR.GT("Расстановка перемычек");
            var icon_Lintels = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Перемычки_32.png"));
            pb_Lintels.LargeImage = icon_Lintels;
            pb_Lintels.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Перемычки_16.png"));
            // Both lintel buttons use the help key "Перемычки".
            pb_Lintels.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Перемычки", 1)));


            // Расчет спек на перемычки
            PushButtonData pbd_ScheduleLintels = new PushButtonData("CmdCmdScheduleLintels", TR.GT("Спеки на\nперемычки"), path, "BriraRel.CmdScheduleLintels");
            // The class named here is BriraRel.CmdScheduleLintels, with the prefix kept in the
            // type name, like CmdLintels.
            PushButton pb_ScheduleLintels = ribbonPanelLintels.AddItem(pbd_ScheduleLintels) as PushButton;
            pb_ScheduleLintels.ToolTip = TR.GT("Создание спецификаций на перемычки");
            var icon_ScheduleLintels = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Перемычки спеки_32.png"));
            pb_ScheduleLintels.LargeImage = icon_ScheduleLintels;
            pb_ScheduleLintels.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Перемычки спеки_16.png"));
            // Same help key as the first lintel button.
            pb_ScheduleLintels.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Перемычки", 1)));

            // This is an exact, case-sensitive string comparison. Any other result, including
            // null, skips the block, so the lintels panel keeps only its first two buttons. A new
            // HT instance is created just for this check.
            if (new HT().GetLan() == "RU")
            {
                // Ведомость на перемычки
                PushButtonData pbd_VedomostLintels = new PushButtonData("CmdVedomostLintels", TR.GT("Ведомость\nперемычек"), path, "BriraRel.VedomostLintels");
                // Added inside the condition, so when present it is always the third and last
                // button of the lintels panel.
                PushButton pb_VedomostLintels = ribbonPanelLintels.AddItem(pbd_VedomostLintels) as PushButton;
                pb_VedomostLintels.ToolTip = TR.GT("Создание ведомости на перемычки");
                var icon_VedomostLintels = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Ведомость перемычек_32.png"));
                pb_VedomostLintels.LargeImage = icon_VedomostLintels;
                pb_VedomostLintels.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Ведомость перемычек_16.png"));
                // Uses its own help key, separate from the two lintel buttons above.
                pb_VedomostLintels.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Ведомость перемычек", 1)));

            }
            // BS_АР
            RibbonPanel ribbonPanelModelling = application.CreateRibbonPanel(tab, TR.GT("Моделинг"));

            // The internal name and the class name differ by more than a prefix here:
            // CmdDisAllowJoinWalls opens BriraRel.DisAllowJoinWalls.
            PushButtonData pbd_AntiJoin = new PushButtonData("CmdDisAllowJoinWalls", TR.GT("Анти\nсоединение"), path, "BriraRel.DisAllowJoinWalls");
            // First of seven buttons in the modelling panel.
            PushButton pb_AntiJoin = ribbonPanelModelling.AddItem(pbd_AntiJoin) as PushButton;
            pb_AntiJoin.ToolTip = TR.GT("Отменить соединение у выбранных стен");
            var icon_AntiJoin = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Антисоединение_32.png"));
            pb_AntiJoin.LargeImage = icon_AntiJoin;
            pb_AntiJoin.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Антисоединение_16.png"));
            // Help key "Антисоединение".
            pb_AntiJoin.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Антисоединение", 1)));

            //Разрезать
            PushButtonData pbd_CutWallColumn = new PushButtonData("CmdSectionWalls", TR.GT("Разрезка\nстен и колонн"), path, "BriraRel.SectionWalls");
            // The internal name CmdSectionWalls opens BriraRel.SectionWalls, while the label names
            // both walls and columns.
            PushButton pb_CutWallColumn = ribbonPanelModelling.AddItem(pbd_CutWallColumn) as PushButton;
            pb_CutWallColumn.ToolTip = TR.GT("Деление стен и колонн по уровням");
            // The variable is named after the command, but the icon file is named after columns.
            var icon_SectionWalls = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Разрезка колонн_32.png"));
            pb_CutWallColumn.LargeImage = icon_SectionWalls;
            pb_CutWallColumn.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Разрезка колонн_16.png"));
            // Help key "Разрезка стен и колонн".
            pb_CutWallColumn.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Разрезка стен и колонн", 1)));

            //поиск зеркал
            PushButtonData pbd_CheckMirrosElements = new PushButtonData("CmdCheckMirrosElements", TR.GT("Зеркало"), path, "BriraRel.CheckMirrosElements");
            // Opens BriraRel.CheckMirrosElements. The class string must keep that exact spelling.
            PushButton pb_CheckMirrosElements = ribbonPanelModelling.AddItem(pbd_CheckMirrosElements) as PushButton;
            pb_CheckMirrosElements.ToolTip = TR.GT("Плагин находит отзеркаленные двери и окна на виде или в модели");
            var icon_CheckMirrosElements = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Зеркало_32.png"));
            pb_CheckMirrosElements.LargeImage = icon_CheckMirrosElements;
            pb_CheckMirrosElements.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Зеркало_16.png"));
            // Help key "Зеркало".
            pb_CheckMirrosElements.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Зеркало", 1)));

            // вырезание отверстий в стенах, потолках, подставках и т д
            PushButtonData pbd_CutHole = new PushButtonData("CmdCutHole", TR.GT("Вырезание\nотверстий"), path, "BriraRel.CutHole");
            // Opens BriraRel.CutHole.
            PushButton pb_CutHole = ribbonPanelModelling.AddItem(pbd_CutHole) as PushButton;
            pb_CutHole.ToolTip = TR.GT("Вырезание выбранных семеств из стен, перекрытий, потолков, крыш");
            var icon_CutHole = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Вырезание отверстий_32.png"));
            pb_CutHole.LargeImage = icon_CutHole;
            pb_CutHole.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Вырезание отверстий_16.png"));
            // Help key "Вырезание отверстий".
            pb_CutHole.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Вырезание отверстий", 1)));

            //BS_DivideWall - Разделение стен
            PushButtonData pbd_DivideWall = new PushButtonData("CmdDivideWall", TR.GT("Разделить\nстены"), path, "BriraRel.DivideWall");
            // Opens BriraRel.DivideWall.
            PushButton pb_DivideWall = ribbonPanelModelling.AddItem(pbd_DivideWall) as PushButton;
            pb_DivideWall.ToolTip = TR.GT("Разделить выбранные многослойные стены по слоям");
            // The large and small icon file names differ in the case of their first letter, so
            // each URI has to match its own resource.
            var icon_DivideWall = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_разделение стен_32.png"));
            pb_DivideWall.LargeImage = icon_DivideWall;
            pb_DivideWall.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Разделение стен_16.png"));
            // Help key "Разделить многослойные стены".
            pb_DivideWall.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Разделить многослойные стены", 1)));

            //BS_ChangeColumnWall - Замена стен на колонны, и обратно
            PushButtonData pbd_ChangeColumnWall = new PushButtonData("CmdChangeColumnWall", TR.GT("Замена\nстены-колонны"), path, "BriraRel.ChangeColumnWall");
            // Opens BriraRel.ChangeColumnWall, one class for both directions of the swap.
            PushButton pb_ChangeColumnWall = ribbonPanelModelling.AddItem(pbd_ChangeColumnWall) as PushButton;
            pb_ChangeColumnWall.ToolTip = TR.GT("Замена выбранных стен на колонны и наоборот");
            var icon_ChangeColumnWall = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Колонны-Стены_32.png"));
            pb_ChangeColumnWall.LargeImage = icon_ChangeColumnWall;
            pb_ChangeColumnWall.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Колонны-Стены_16.png"));
            // Help key "Замена стены-колонны".
            pb_ChangeColumnWall.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Замена стены-колонны", 1)));

            //Запись проемов в родительский элемент - CmdWriteProem
            PushButtonData pbd_WriteProem = new PushButtonData("CmdWriteProem", TR.GT("Параметр\nстены в проем"), path, "BriraRel.WriteProem");
            // Last button of the modelling panel.
            PushButton pb_WriteProem = ribbonPanelModelling.AddItem(pbd_WriteProem) as PushButton;
            pb_WriteProem.ToolTip = TR.GT("Запись в параметр окна или двери значения из стены, в которую проем вставлен");
            var icon_WriteProem = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Копия параметров в окно_32.png"));
            pb_WriteProem.LargeImage = icon_WriteProem;
            pb_WriteProem.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Копия параметров в окно_16.png"));
            // Help key "Параметр стены в проем".
            pb_WriteProem.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Параметр стены в проем", 1)));

            // ОФОРМЛЕНИЕ
            RibbonPanel ribbonPanelDetail = application.CreateRibbonPanel(tab, TR.GT("Оформление"));

            // ИЗОБРАЖЕНИЕ ИЗ ЛЕГЕНД - CmdImageFromLegend
            PushButtonData pbd_ImageFromLegend = new PushButtonData("CmdImageFromLegend", TR.GT("Изображение\nиз легенды"), path, "BriraRel.ImageFromLegend");
            // First of four buttons in the detailing panel.
            PushButton pb_ImageFromLegend = ribbonPanelDetail.AddItem(pbd_ImageFromLegend) as PushButton;
            pb_ImageFromLegend.ToolTip = TR.GT("Автоматическое создание изображений из выбранных легенд");
            // This large icon has no underscore before 32, unlike most others, so the URI has to
            // keep that exact name.
            var icon_ImageFromLegend = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Изображение32.png"));
            pb_ImageFromLegend.LargeImage = icon_ImageFromLegend;
            pb_ImageFromLegend.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Изображение_16.png"));
            // Help key "Изображения из легенд".
            pb_ImageFromLegend.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Изображения из легенд", 1)));

            // Проставление высотных отметок
            PushButtonData pbd_StandElevMark = new PushButtonData("CmdStandElevMark", TR.GT("Высотные\nотметки"), path, "BriraRel.StandElevMark");
            // Opens BriraRel.StandElevMark.
            PushButton pb_StandElevMark = ribbonPanelDetail.AddItem(pbd_StandElevMark) as PushButton;
            pb_StandElevMark.ToolTip = TR.GT("Проставление высотных отметок по выбранным категориям");
            var icon_StandElevMark = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Высотные отметки_32.png"));
            pb_StandElevMark.LargeImage = icon_StandElevMark;
            pb_StandElevMark.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Высотные отметки_16.png"));
            // Help key "Высотные отметки".
            pb_StandElevMark.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Высотные отметки", 1)));

            //Проставление размеров в помещении
            PushButtonData pbd_PlaceDimRoom = new PushButtonData("CmdPlaceDimRoom", TR.GT("Размеры\nпомещения"), path, "BriraRel.PlaceDimRoom");
            // Opens BriraRel.PlaceDimRoom.
            PushButton pb_PlaceDimRoom = ribbonPanelDetail.AddItem(pbd_PlaceDimRoom) as PushButton;
            pb_PlaceDimRoom.ToolTip = TR.GT("Проставление размеров помещения");
            var icon_PlaceDimRoom = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Размеры помещения_32.png"));
            pb_PlaceDimRoom.LargeImage = icon_PlaceDimRoom;
            pb_PlaceDimRoom.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Размеры помещения_16.png"));
            // Help key "Размеры помещения".
            pb_PlaceDimRoom.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Размеры помещения", 1)));

            //Проставление размеров по линии
            PushButtonData pbd_PlaceDimBreak = new PushButtonData("CmdPlaceDimBreak", TR.GT("Размеры\nпо линии"), path, "BriraRel.PlaceDimBreak");
            // Opens BriraRel.PlaceDimBreak.
            PushButton pb_PlaceDimBreak = ribbonPanelDetail.AddItem(pbd_PlaceDimBreak) as PushButton;
            pb_PlaceDimBreak.ToolTip = TR.GT("Проставление размеров по линии для выбранных пересекающих категорий");
            var icon_PlaceDimBreak = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Размеры по линии_32.png"));
            pb_PlaceDimBreak.LargeImage = icon_PlaceDimBreak;
            pb_PlaceDimBreak.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Размеры по линии_16.png"));
            // Help key "Размеры по линии".
            pb_PlaceDimBreak.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Размеры по линии", 1)));

            // Last button of the detailing panel. It opens BriraRel.FlagSlab.
            PushButtonData pbd_FlagSlab = new PushButtonData("CmdFlagSlab", TR.GT("Флажок\nконструкции"), path, "BriraRel.FlagSlab");
            PushButton pb_FlagSlab = ribbonPanelDetail.AddItem(pbd_FlagSlab) as PushButton;
            pb_FlagSlab.ToolTip = TR.GT("Создание семейства пирога конструкции");
            var icon_FlagSlab = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Пирог_32.png"));
            pb_FlagSlab.LargeImage = icon_FlagSlab;
            pb_FlagSlab.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Пирог_16.png"));
            // Help key "Флажок конструкции".
            pb_FlagSlab.SetContextualHelp(new ContextualHelp(ContextualHelpType.ChmFile, HelpYouTubeVideos.GetLink("Флажок конструкции", 1)));


            // НАСТРОЙКИ
            RibbonPanel ribbonPanelSetting = application.CreateRibbonPanel(tab, TR.GT("Настройки"));

            // The internal name CmdSettingAR does not follow the class name, which is
            // BriraRel.ArchSetting.
            PushButtonData pbd_SettingAR = new PushButtonData("CmdSettingAR", TR.GT("Настройки"), path, "BriraRel.ArchSetting");
            // This is the only button in its panel.
            PushButton pb_SettingAR = ribbonPanelSetting.AddItem(pbd_SettingAR) as PushButton;
            pb_SettingAR.ToolTip = TR.GT("Настройки для плагинов");
            var icon_SettingAR = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/BS_Настройки32.png"));
            pb_SettingAR.LargeImage = icon_SettingAR;
            // Unlike the buttons above, no contextual help is set on this button, so it ends after
            // its two icons.
            pb_SettingAR.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_Настройки_16.png"));


            //Активация лицензирования
            RibbonPanel ribbonPanelLicense = application.CreateRibbonPanel(tab, TR.GT("Лицензия"));
            // This button's command class is in the Torrefen namespace, not BriraRel, and is built
            // once in the base assembly LannoVo.dll, so the button names that file.
            PushButtonData pbd_License = new PushButtonData("CmdLicense", TR.GT("DorriTia\nлицензия"), typeof(Torrefen.ShowLic).Assembly.Location, "Torrefen.ShowLic");
            // This is the only button in the license panel, which is the last panel on the tab.
            PushButton pb_License = ribbonPanelLicense.AddItem(pbd_License) as PushButton;
            pb_License.ToolTip = TR.GT("Лицензия DorriTia");
            // The command lives in another assembly, but its icons still come from BriraRel's own
            // resources.
            var icon_License = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/DorriTia Logo.png"));
            pb_License.LargeImage = icon_License;
            // Like the settings button, it has no contextual help. This is the last statement of
            // AddRibbonPanel.
            pb_License.Image = new BitmapImage(new Uri("pack://application:,,,/BriraRel;component/images/16/BS_DorriTia Logo_16.png"));

        }
    }
}
