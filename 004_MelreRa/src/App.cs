/*
 * Sets up the add-in when Revit starts. OnStartup stores the per-user add-ins folder, hooks
 * assembly resolution so an Excel interop assembly embedded as a resource can be loaded on demand,
 * builds the ribbon, and registers a model updater. AddRibbonPanel creates one tab holding seven
 * panels of push buttons and split buttons. Nearly every button points at this assembly's own file
 * and at a command class named by a string, so Revit finds the class by name only when the button
 * is clicked. Some buttons are added only when HT().GetLan() returns "RU". OnShutdown undoes none
 * of this registration.
 */
using System;
using System.Linq;
using Autodesk.Revit.UI;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace MelreRa
{
    /// <summary>
    /// Revit calls OnStartup once when it loads the application and OnShutdown once when it closes.
    /// Both must return a Result, and no state passes between them except the static members below.
    /// </summary>
    class App : IExternalApplication
    {
	    public static string NamePluging = "DorriTia";

        /// <summary>
        /// This is assigned only in OnStartup and stays null until then. Any code reading it must
        /// run after startup has finished, for example from a ribbon command. The setter is public,
        /// so other code can still overwrite it later.
        /// </summary>
        public static string CurrentUserAddinsLocation { get; set; }
        public Result OnStartup(UIControlledApplication a)
        {
			// This is captured first, before anything that could throw. Later commands can then
			// read the user add-ins folder without holding a UIControlledApplication.
			CurrentUserAddinsLocation = a.ControlledApplication.CurrentUserAddinsLocation;

            GARDELIX.Log.Delete(10);

            // The handler is hooked up before the ribbon and updater are built, so any later load
            // of the Excel interop assembly that the runtime can't satisfy is routed to
            // AppDomain_AssemblyResolve. The event belongs to the whole AppDomain, which Revit
            // shares with other add-ins. The handler is therefore called for their failed loads
            // too, and it must return null for any name it doesn't supply.
            AppDomain.CurrentDomain.AssemblyResolve += new
                ResolveEventHandler(AppDomain_AssemblyResolve);

            // If anything in the ribbon build throws, control leaves OnStartup before the updater
            // below is registered. Revit throws from CreateRibbonTab when a tab with that name
            // already exists, so a second load in the same session would fail here.
            AddRibbonPanel(a);

            // The updater is built with this add-in's id, which Revit uses to tie it to the
            // add-in. Passing true to RegisterUpdater makes it optional. A document that stored
            // changes from it can then be opened without the add-in and without a missing-updater
            // prompt.
            ParameterUpdaterChangeLocationElements Updater = new ParameterUpdaterChangeLocationElements(a.ActiveAddInId);
            UpdaterRegistry.RegisterUpdater(Updater, true);
            // The class filter matches every FamilyInstance in every document, and
            // GetChangeTypeGeometry fires on any geometry change to one, such as a move or
            // rotation. The updater's Execute can therefore run for large batches of elements in a
            // single edit.
            ElementClassFilter ParamsFilterSystem = new ElementClassFilter(typeof(FamilyInstance));
            UpdaterRegistry.AddTrigger(Updater.GetUpdaterId(), ParamsFilterSystem, Element.GetChangeTypeGeometry());

            // Returning Succeeded tells Revit the application loaded. Any exception thrown above
            // skips this line, and Revit reports the startup as failed.
            return Result.Succeeded;
        }

        /// <summary>
        /// Nothing is torn down here. The updater and the AssemblyResolve handler stay registered
        /// until Revit exits.
        /// </summary>
        public Result OnShutdown(UIControlledApplication a)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// The order of the CreateRibbonPanel and AddItem calls sets the left-to-right order of
        /// panels and buttons. Each PushButtonData takes a unique internal name, a label, the
        /// assembly path and a full class name. Revit needs the internal names to be unique. The
        /// class name is checked only at click time, so a mistyped name shows up as a failed
        /// command rather than a startup error.
        /// </summary>
        private static void AddRibbonPanel(UIControlledApplication application)
        {
            // The same tabName value is passed to every CreateRibbonPanel call below. Panels
            // attach to the tab by this exact string, so computing it again with different text
            // would point at a tab that doesn't exist.
            string tabName = TR.GT("BS • ИОС");
            application.CreateRibbonTab(tabName);
            // Every button except the licence button uses this path. Each command named by string
            // must therefore be a public class in this same DLL.
            String path = Assembly.GetExecutingAssembly().Location;

            RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, TR.GT("Пространства"));

            PushButtonData buttonData = new PushButtonData("CmdCreateSpaces", TR.GT("Пространства"), path, "MelreRa.CreateSpaces");
			PushButton button = ribbonPanel.AddItem(buttonData) as PushButton;
            // The tooltip, like the label, goes through TR.GT. Only the internal name and class
            // name stay as fixed strings.
            button.ToolTip = TR.GT("Создание или обновление пространств из связанной архитектурной модели");
            // Pack URIs point at resources compiled into the MelreRa assembly. A wrong file name
            // (they include spaces and Cyrillic text) throws when the image is loaded, which here
            // is during startup.
            BitmapImage pb = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Пространства_32.png"));
            button.LargeImage = pb;
            button.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Пространства_16.png"));
			button.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Пространства", 1)));

            // A "\n" in a label splits it onto two lines under the large icon.
            PushButtonData buttonDataAreas = new PushButtonData("CmdAnalyzeSpaces", TR.GT("Анализ\nпространств"), path, "MelreRa.AnalyzeSpaces");
			PushButton btAreas = ribbonPanel.AddItem(buttonDataAreas) as PushButton;
			btAreas.ToolTip = TR.GT("Анализ изменений помещений в архитектурной модели");
            BitmapImage areaspn = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Анализ пространств_32.png"));
            btAreas.LargeImage = areaspn;
            // Each pack URI has to match an embedded resource name exactly. The 16 px and 32 px
            // file names don't always share the same stem, so check each one on its own when
            // renaming images.
            btAreas.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Анализ пространства_16.png"));
			btAreas.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Пространства", 1)));

			PushButtonData buttonDataS = new PushButtonData("CmdStretchSpaces", TR.GT("Растянуть\nпространства"), path, "MelreRa.StretchSpaces");
            PushButton btStretch = ribbonPanel.AddItem(buttonDataS) as PushButton;
            btStretch.ToolTip = TR.GT("Растянуть пространства по строительным конструкциям");
            BitmapImage str = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Растянуть пространства_32.png"));
            btStretch.LargeImage = str;
            btStretch.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Растянуть пространства_16.png"));
				btStretch.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Растянуть пространства", 1)));

			// The second panel is stored in ribbonren, and its three buttons are added in the
			// order they appear below.
			RibbonPanel ribbonren = application.CreateRibbonPanel(tabName, TR.GT("Изоляция"));

			PushButtonData deleteIsolate = new PushButtonData("CmdDeleteIsolate", TR.GT("Удаление\nизоляции"), path, "MelreRa.DeleteIsolate");
			PushButton dIsolate = ribbonren.AddItem(deleteIsolate) as PushButton;
			dIsolate.ToolTip = TR.GT("Удаление изоляции с фитингов и арматуры");
			dIsolate.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Удаление изоляции_32.png"));
			dIsolate.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Удалить изоляцию_16.png"));
			dIsolate.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Удалить изоляцию", 1)));

			// Here the internal name and the class name share the same string,
			// "CmdIsolateManager". Elsewhere the class name usually drops the Cmd prefix, so the
			// class string can't be worked out from the internal name.
			PushButtonData isolateManager = new PushButtonData("CmdIsolateManager", TR.GT("Менеджер\nизоляции"), path, "MelreRa.CmdIsolateManager");
			PushButton isolateMgr = ribbonren.AddItem(isolateManager) as PushButton;
			isolateMgr.ToolTip = TR.GT("Управление изоляцией труб и воздуховодов");
			isolateMgr.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Менеджер изоляции_32.png"));
			isolateMgr.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Менеджер изоляции_16.png"));
			isolateMgr.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Менеджер изоляции", 1)));

			PushButtonData writeIsolate = new PushButtonData("CmdWriteToIsolate", TR.GT("Запись\nпараметра"), path, "MelreRa.WriteToIsolate");
			PushButton wIsolate = ribbonren.AddItem(writeIsolate) as PushButton;
			wIsolate.ToolTip = TR.GT("Запись в параметр изоляции значения из параметра коммуникации");
			wIsolate.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Копия параметров в изоляцию_32.png"));
			wIsolate.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Копия параметров в изоляцию_16.png"));
			wIsolate.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Запись в изоляцию", 1)));

			// The engineering-systems panel has two buttons that always appear and a third that
			// depends on the language check below.
			RibbonPanel ribbonSys = application.CreateRibbonPanel(tabName, TR.GT("Инженерные системы"));

			PushButtonData filterSystem= new PushButtonData("CmdFilterSystem", TR.GT("Фильтр\nпо системе"), path, "MelreRa.FilterSystem");
            PushButton filterS = ribbonSys.AddItem(filterSystem) as PushButton;
            filterS.ToolTip = TR.GT("Заполнение параметра Фильтр по системе в зависимости от параметра 'Имя системы' в т.ч. у вложенных семейств");
            filterS.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Фильтр по системе_32.png"));
            filterS.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Фильтр по системе_16.png"));
				filterS.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Фильтр по системе", 1)));

			PushButtonData createViewsSystem = new PushButtonData("CmdCreateViewsSystem", TR.GT("Проект\nпо системе"), path, "MelreRa.CreateViewsSystem");
            PushButton viewsSystem = ribbonSys.AddItem(createViewsSystem) as PushButton;
            viewsSystem.ToolTip = TR.GT("Плагин для создания поэтажных планов, 3Д вида и спецификаций по выбранной системе");
            viewsSystem.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Проект по системе_32.png"));
            viewsSystem.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Проект по системе_16.png"));
			viewsSystem.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Проект по системе", 1)));

            // A new HT is created for each of the three checks in this method, and each compares
            // GetLan() with "RU" using ordinary case-sensitive string equality. Any other value,
            // such as "ru" or "EN", skips the block. The remaining buttons are still added, just
            // shifted left.
            if (new HT().GetLan() == "RU")
            {
                PushButtonData createSchedulesOnSheets = new PushButtonData("CmdSchedulesOnSheets", TR.GT("Спецификации"), path, "MelreRa.SchedulesOnSheets");
				PushButton schOnSheets = ribbonSys.AddItem(createSchedulesOnSheets) as PushButton;
				schOnSheets.ToolTip = TR.GT("Формирование листов со спецификациями");
				schOnSheets.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Спека по системе_32.png"));
                schOnSheets.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Спецификации_16.png"));
				schOnSheets.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Спецификации", 1)));
			}

			// The modelling panel mixes plain push buttons with split buttons. The buttons are
			// added in the order they appear below, with the sleeves split button present only
			// when the language check passes.
			RibbonPanel ribbonSus = application.CreateRibbonPanel(tabName, TR.GT("Моделирование"));

			PushButtonData AvoidMEP = new PushButtonData("CmdAvoidMEP", TR.GT("Обход\nкоммуникаций"), path, "MelreRa.AvoidMEP");
			PushButton avoid = ribbonSus.AddItem(AvoidMEP) as PushButton;
			avoid.ToolTip = TR.GT("Обход одних коммуникаций по другим");
			avoid.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Обход коммуникаций_32.png"));
			avoid.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Обход коммуникаций_16.png"));
			avoid.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Обход коммуникаций", 1)));

			// The split button's own text is a fixed English string and isn't passed through
			// TR.GT. Its face shows one of its child push buttons, which supply the icons and
			// labels the user sees.
			SplitButtonData suspensionBtn = new SplitButtonData("Suspension", "Suspension");
            SplitButton suspension = ribbonSus.AddItem(suspensionBtn) as SplitButton;

            // The class name "MelreRa.CmdSuspension" keeps the Cmd prefix, while the internal name
            // doubles it to "CmdCmdSuspension". Both strings must stay exactly as written for the
            // button to resolve.
            PushButtonData setSus = new PushButtonData("CmdCmdSuspension", TR.GT("Расстановка\nподвесов"), path, "MelreRa.CmdSuspension");
            PushButton standSus = suspension.AddPushButton(setSus) as PushButton;
            standSus.ToolTip = TR.GT("Расстановка подвесов по коммуникациям.");
            standSus.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Расстановка подвесов_32.png"));
            standSus.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Подвесы_16.png"));
            standSus.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Подвесы", 1)));

            PushButtonData designationSus = new PushButtonData("CmdScheduleSuspension", TR.GT("Спеки на\nподвесы"), path, "MelreRa.CmdScheduleSuspension");
            PushButton designateSus = suspension.AddPushButton(designationSus) as PushButton;
            designateSus.ToolTip = TR.GT("Создание спецификаций на подвесы");
            designateSus.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Спека на подвесы_32.png"));
            designateSus.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Спецификации_16.png"));
            designateSus.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Подвесы", 1)));

            // This repeats the language check in the same way. In a non-RU session the sleeves
            // split button is missing and the split-pipe button moves up next to suspension.
            if (new HT().GetLan() == "RU")
            {
                SplitButtonData sleevesBtn = new SplitButtonData("Sleeves", "Sleeves");
                SplitButton sleeves = ribbonSus.AddItem(sleevesBtn) as SplitButton;

                // Unlike most buttons, neither child of the sleeves split button gets
                // SetContextualHelp.
                PushButtonData setSleeves = new PushButtonData("CmdSleeves", TR.GT("Гильзы\nпроходки"), path, "MelreRa.StandSleeves");
                PushButton standSleeves = sleeves.AddPushButton(setSleeves) as PushButton;
                standSleeves.ToolTip = TR.GT("Расстановка гильз и проходок");
                // This 32 px resource name has no "_32" suffix, unlike most others. The 16 px
                // image reuses the suspension icon.
                standSleeves.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Гильзы проходки.png"));
                standSleeves.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Подвесы_16.png"));

                PushButtonData designationSleeves = new PushButtonData("CmdScheduleSleeves", TR.GT("Спеки на\nгильзы и проходки"), path, "MelreRa.CmdScheduleSleeves");
                PushButton designateSleeves = sleeves.AddPushButton(designationSleeves) as PushButton;
                designateSleeves.ToolTip = TR.GT("Создание спецификаций на гильзы и подвесы");
                designateSleeves.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Спека на проходки.png"));
                designateSleeves.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Спецификации_16.png"));
            }

            // This is unconditional again. On RU sessions it lands after the sleeves split button,
            // and otherwise directly after suspension.
            PushButtonData splitPipe = new PushButtonData("CmdSplitPipe", TR.GT("Разрезка\nкоммуникаций"), path, "MelreRa.SplitPipe");
			PushButton spPipe = ribbonSus.AddItem(splitPipe) as PushButton;
			spPipe.ToolTip = TR.GT("Разбивка коммуникаций по заданной длине");
			spPipe.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Разрезка коммуникаций_32.png"));
			spPipe.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Разрезка труб_16.png"));
			spPipe.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Разрезка коммуникаций", 1)));

			PushButtonData groupPipe = new PushButtonData("CmdLengthenCommun", TR.GT("Групповая\nтрассировка"), path, "MelreRa.LengthenCommun");
			PushButton gPipe = ribbonSus.AddItem(groupPipe) as PushButton;
			gPipe.ToolTip = TR.GT("Групповая прокладка выбранных труб");
			gPipe.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Групповая прокладка_32.png"));
            gPipe.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Групповая прокладка_16.png"));
			gPipe.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Групповая трассировка", 1)));

			// The internal name is "CmdOpenConn" while the class is "MelreRa.CmdOpenCon". They
			// differ by one letter, and only the class string matters for finding the command.
			PushButtonData openCon = new PushButtonData("CmdOpenConn", TR.GT("Открытые\nконнекторы"), path, "MelreRa.CmdOpenCon");
			PushButton oCon = ribbonSus.AddItem(openCon) as PushButton;
			oCon.ToolTip = TR.GT("Менеджер по работе с открытыми концами элементов инженерных систем");
			oCon.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Открытые концы_32.png"));
			oCon.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Открытые концы_16.png"));
			oCon.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Открытые коннекторы", 1)));

			// The utilities panel holds up to six buttons. The offset-set marking button is added
			// only in RU sessions.
			RibbonPanel utilities = application.CreateRibbonPanel(tabName, TR.GT("Утилиты"));

			// The class string "MelreRa.RorateElemByPipe" is spelled differently from the internal
			// name. It has to match the command class exactly as written.
			PushButtonData RotateElemByPipe = new PushButtonData("CmdRotateElemByPipe", TR.GT("Поворот\nэлементов"), path, "MelreRa.RorateElemByPipe");
			PushButton rotatePipe = utilities.AddItem(RotateElemByPipe) as PushButton;
			rotatePipe.ToolTip = TR.GT("Поворот выбираемых элементов относительно выбираемой трубы. Прим. Элементы, которые не разворачивваются вручную - не развернутся и плагином");
			rotatePipe.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Поворот элементов_32.png"));
			rotatePipe.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Поворот элементов_16.png"));
			rotatePipe.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Поворот элементов", 1)));

			PushButtonData areaSystemFitting = new PushButtonData("CmdAreaDuctFittings", TR.GT("Площадь\nкоммуникаций"), path, "MelreRa.AreaDuctFittings");
			PushButton areaF = utilities.AddItem(areaSystemFitting) as PushButton;
			areaF.ToolTip = TR.GT("Расчет площади поверхности труб, воздуховодов и фитингов");
			areaF.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Площадь коммуникаций_32.png"));
            areaF.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Площадь фитингов_16.png"));
				areaF.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Площадь коммуникаций", 1)));

			PushButtonData placedHighElevelElement = new PushButtonData("CmdStandElevMark", TR.GT("Высотные\nотметки"), path, "MelreRa.StandElevMark");
			PushButton placedHEE = utilities.AddItem(placedHighElevelElement) as PushButton;
			placedHEE.ToolTip = TR.GT("Проставление высотных отметок по выбранным категориям");
			placedHEE.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Высотные отметки_32.png"));
			placedHEE.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Высотные отметки_16.png"));
			placedHEE.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Высотные отметки", 1)));

			PushButtonData elementOnCeiling = new PushButtonData("CmdElementOnCeiling", TR.GT("Элемент\nна потолок"), path, "MelreRa.ElementOnCeiling");
			PushButton elOnCeiling = utilities.AddItem(elementOnCeiling) as PushButton;
			elOnCeiling.ToolTip = TR.GT("Выставление элементов на потолок или перекрытие путем изменения параметра смещения");
			elOnCeiling.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Элемент на потолок_32.png"));
			elOnCeiling.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Элемент на потолок_16.png"));
			elOnCeiling.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Элементы на потолок", 1)));

            // This is the third language check. It drops only the offset-set marking button, so
            // the buttons after it in the utilities panel still appear.
            if (new HT().GetLan() == "RU")
            {
                PushButtonData markOffsetElements = new PushButtonData("CmdMarksOffsetElements", TR.GT("Марка\nсмещ. набора"), path, "MelreRa.MarksOffsetElements");
                PushButton markOE = utilities.AddItem(markOffsetElements) as PushButton;
                markOE.ToolTip = TR.GT("Маркировка элемента из смещенного набора");
                markOE.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Марка набора смещения_32.png"));
                markOE.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Марка набора смещения_16.png"));
                markOE.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Марка смещенного набора", 1)));
            }

			PushButtonData parameterAheadFloor = new PushButtonData("CmdHeightFromFloor", TR.GT("Высота\nот пола"), path, "MelreRa.HeightFromFloor");
			PushButton parAheadFloor = utilities.AddItem(parameterAheadFloor) as PushButton;
			parAheadFloor.ToolTip = TR.GT("Запись высоты расположения элемента от пола в параметр");
			parAheadFloor.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Высота от пола_32.png"));
			parAheadFloor.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Высота от пола_16.png"));
			parAheadFloor.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Высота от пола", 1)));

            // This button's internal name ends in "IOS", while its class string doesn't.
            PushButtonData mirroElements = new PushButtonData("CmdCheckMirrosElementsIOS", TR.GT("Зеркало"), path, "MelreRa.CheckMirrosElements");
            PushButton checkMirro = utilities.AddItem(mirroElements) as PushButton;
            checkMirro.ToolTip = TR.GT("Плагин находит отзеркаленные элементы на виде или в модели");
            checkMirro.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Зеркало ИОС_32.png"));
            checkMirro.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Зеркало ИОС_16.png"));
            checkMirro.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, HelpYouTubeVideos.GetLink("Зеркало", 1)));

            // The settings and licence panels use a fixed help address passed straight to
            // ContextualHelp. They don't go through HelpYouTubeVideos.GetLink.
            RibbonPanel ribbonSettings = application.CreateRibbonPanel(tabName, TR.GT("Настройки"));

            PushButtonData IOSSetting = new PushButtonData("CmdIOSSetting", TR.GT("Настройки"), path, "MelreRa.IOSSetting");
            PushButton setting = ribbonSettings.AddItem(IOSSetting) as PushButton;
            setting.ToolTip = TR.GT("Настройки для плагинов");
            setting.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/_BS_Настройки2_32.png"));
            setting.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_Настройки_16.png"));
            setting.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, "https://www.plugin-vendor.example/"));


			RibbonPanel ribbonLic = application.CreateRibbonPanel(tabName, TR.GT("Лицензия"));

			// This command class is in the Torrefen namespace, not MelreRa, and is built once in
			// the base assembly LannoVo.dll, so the button names that file.
			PushButtonData licensePlg = new PushButtonData("CmdLicense", TR.GT("DorriTia\nлицензия"), typeof(Torrefen.ShowLic).Assembly.Location, "Torrefen.ShowLic");
            // AddItem runs only after typeof(Torrefen.ShowLic) has resolved, so that assembly must
            // be loadable at startup or the whole ribbon build fails on this line.
            PushButton lic = ribbonLic.AddItem(licensePlg) as PushButton;
            lic.ToolTip = TR.GT("Лицензия DorriTia");
            // The licence button still takes its icons from this assembly's resources, even though
            // its command lives in another file.
            lic.LargeImage = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/32/BS_Лицензия_32.png"));
			lic.Image = new BitmapImage(new Uri("pack://application:,,,/MelreRa;component/images/16/BS_DorriTia Logo_16.png"));
			lic.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, "https://www.plugin-vendor.example/"));
		}
		/// <summary>
		/// args.Name holds a full display name, such as "Microsoft.Office.Interop.Excel,
		/// Version=..., Culture=..., PublicKeyToken=...". A Contains match ignores version and
		/// culture, so a request for any version gets the same embedded bytes.
		/// Assembly.Load(byte[]) loads a new copy from the resource bytes each time it is called.
		/// Returning null tells the runtime this handler can't supply the assembly, so other
		/// handlers get a turn or the load fails as usual.
		/// </summary>
		private static System.Reflection.Assembly AppDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Microsoft.Office.Interop.Excel")) return System.Reflection.Assembly.Load(Properties.Resources.Microsoft_Office_Interop_Excel);
            else return null;
        }
    }
}
