/*
 * Builds pictures for a schedule of lintel family instances in a Revit document and hands each
 * picture, with its instance, to SetImageParam. FillImagesForLintels drives the run. It copies
 * template legend views from a separate image document and walks the steel and reinforcement
 * lintel instances. Through GetInfoFromSteelLintel, GetInfoFromReinforCementLintel and TotalMethod
 * it records one InfoAboutImageLintel per picture, keyed by a name built from view, part numbers,
 * part values and dimension values. TotalCreateImage then reuses an image of that name or calls
 * SetValueAndCreateImage, which duplicates the legend, fills callouts, dimensions and elevation
 * marks, exports it and deletes the copy. State is shared through static fields that
 * FillImagesForLintels must set before the other methods run.
 */
using System;
using Autodesk.Revit.DB.Events;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Drawing.Point;
using Transaction = Autodesk.Revit.DB.Transaction;
using View = Autodesk.Revit.DB.View;


namespace BriraRel
{
    /// <summary>
    /// Every member is static, so all methods of one run share the same lists and flags, and a
    /// second run started before the first ends would overwrite them.
    /// </summary>
    public class LintelsHelp
    {
        /// <summary>
        /// Language code passed to LintelLangHelp.GetNamePar and GetElevation when looking up
        /// parameter names; the "RU" default is replaced at the start of each FillImagesForLintels
        /// run by the value from HT.GetLan.
        /// </summary>
        public static string lang = "RU";
        #region StringParameters

        // для выносок
        public static string famVynoskaForScheduleDetail = "BS_Текст_ВыноскаLintel";
        /// <summary>
        /// Family name of the elevation-mark detail component that ProcessingWithElevations looks
        /// for on a legend copy; matched exactly.
        /// </summary>
        public static string famElevation = "BS_LintelElevation";
        /// <summary>
        /// Text parameter on callout symbols; a value still containing "#" marks an unfilled
        /// callout, which SetValueAndCreateImage deletes, and CreateFormForReinforcementLintel
        /// finds callouts by its "#n" value.
        /// </summary>
        public static string paramVynoskaVerh = "Текст верх";
        /// <summary>
        /// Matched with Contains rather than equality against detail component family names, so any
        /// family whose name includes this text qualifies; only the first match on a legend is
        /// used.
        /// </summary>
        public static string famUgoReinforcementLintel = "ReinforcementLintelsSet";
        public static string famSectionLintel = "BS_РазрезLintelPlugin";
        public static string nameFamSupportAngleUGO = "BS_AngleLintelPlugin";

        /// <summary>
        /// Names of the legend views copied from the image document; TotalMethod looks a legend up
        /// by exact name, so every name it builds, such as "ReinforcementLintel" plus a count from
        /// 1 to 5 or "Reinforcement3+Cement", must appear here or that lintel gets no image.
        /// </summary>
        public static List<string> ListNamesViews = new List<string>()
        {
            "Angle",
            "TwoAngles",
            "TwoAnglesAndPlate",
            "Shveller",
            "Reinforcement1",
            "Reinforcement2",
            "Reinforcement3",
            "Reinforcement4",
            "Reinforcement5",
            "ReinforcementLintel1",
            "ReinforcementLintel2",
            "ReinforcementLintel3",
            "ReinforcementLintel4",
            "ReinforcementLintel5",
            "Reinforcement1+Cement",
            "Reinforcement2+Cement",
            "Reinforcement3+Cement",
            "Reinforcement4+Cement",
            "Reinforcement5+Cement",
            "TwoShvellers",
            "SupportAngle",
            "SupportTwoAngles",
            "TwoAnglesT",
        };

        #endregion


        /// <summary>
        /// Image types searched by file name in TotalCreateImage so an image is reused instead of
        /// exported again; reset to an empty list on each run and passed by ref to SetImageParam.
        /// </summary>
        public static List<Autodesk.Revit.DB.ImageType> ListImages;
        /// <summary>
        /// When true, elevation text is read per lintel and elevation marks are filled; when false,
        /// the mark is deleted from each legend copy.
        /// </summary>
        public static bool setElevations = false;
        /// <summary>
        /// When true, placeholder dimensions "#n" get real values; when false, all dimensions on
        /// each legend copy are deleted.
        /// </summary>
        public static bool createDimensions = false;
        public static bool imageSupportAngle = false;
        /// <summary>
        /// One entry per picture request added by TotalMethod; entries sharing nameImage share one
        /// image file, and their elevation texts are merged into its file name. It must exist
        /// before TotalMethod is called, otherwise Add throws.
        /// </summary>
        public static List<InfoAboutImageLintel> ListInfoAboutImageLintel;

        /// <summary>
        /// метод для разбивки по группам (по типам: уголок, швеллер, арматура)
        /// </summary>
        /// <param name="uiapp"></param>
        /// <param name="doc"></param>
        /// <param name="nameParPos"></param>
        /// <param name="uidoc"></param>
        /// <param name="levelName"></param>
        /// <param name="ListElements"></param>
        /// <param name="_createDimensions"></param>
        /// <param name="_setElevations"></param>
        /// <param name="createSchedule"></param>
        /// <param name="nameNewSchedule"></param>
        /// <param name="checklLevel"></param>
        /// <param name="serverPath"></param>
        /// <param name="pathServer"></param>
        public static void FillImagesForLintels(UIApplication uiapp, Document doc, string nameParPos, UIDocument uidoc,
            string levelName, List<Element> ListElements, bool _createDimensions, bool _setElevations,
            bool createSchedule, string nameNewSchedule, bool checklLevel, bool serverPath, string pathServer, bool _imageSupportAngle, bool italic)
        {
            // Clears leftovers in its own transaction before anything else; the same clearing runs
            // again after the main transaction.
            using (Transaction tx = new Transaction(doc))
            {
                tx.Start(TR.GT("Удаление"));
                CrearForVedomostLintel.ClearAllForVedomostLintel(doc);
                tx.Commit();
            }

            // Stored statically because TotalMethod reads it when building image names.
            imageSupportAngle = _imageSupportAngle;

            // A fresh list per run, so entries from an earlier run are not mixed into this run's
            // file names.
            ListInfoAboutImageLintel = new List<InfoAboutImageLintel>();
            //добавляет обработку открытия диалогового окна для подавления перегоняемых параметров из одного Ревита в другой
            EventHandler<DialogBoxShowingEventArgs> dialogBoxShowingHandler =
                (senderTemp, eTemp) => VedomostLintelsHelp.UiAppOnDialogBoxShowing(senderTemp, eTemp,
                    uiapp.Application);
            // The handlers are removed at the end of the method and also before each early return
            // inside the transaction below.
            uiapp.DialogBoxShowing += VedomostLintelsHelp.MyDialogBoxShowingEventHandler;
            uiapp.DialogBoxShowing += dialogBoxShowingHandler;
            // Starts empty each run; the reuse lookup in TotalCreateImage only finds what is added
            // to it afterwards.
            ListImages = new List<ImageType>();
            setElevations = _setElevations;
            createDimensions = _createDimensions;
            // Overwrites the static default; every parameter name lookup below depends on this
            // value.
            lang = new HT().GetLan();

            using (Transaction tx = new Transaction(doc))
            {
                // Read after CreateScheduleMain and docImages; a value of 1 from either makes the
                // method unsubscribe both dialog handlers and return without collecting anything.
                int indexError = 0;
                tx.Start(TR.GT("Ведомость перемычек"));
                View viewSchedule = null;
                if (createSchedule)
                {
                    viewSchedule = ScheduleVedomostLintels.CreateScheduleMain(doc, nameNewSchedule, ref indexError,
                        checklLevel, levelName);
                    // This return happens inside the using block, so the started transaction is
                    // disposed without a commit and the final clearing step does not run.
                    if (indexError == 1)
                    {
                        uiapp.DialogBoxShowing -= VedomostLintelsHelp.MyDialogBoxShowingEventHandler;
                        uiapp.DialogBoxShowing -= dialogBoxShowingHandler;
                        return;
                    }
                }

                //получаем как минимум один семейный символ - иначе дальше нет смысла селекта
                Family famSteelLintel;
                Family famReinforcementLintel;
                // Either out value may be null; the image document is opened only if at least one
                // family exists.
                VedomostLintelsHelp.GetFamiliesLintels(doc, out famSteelLintel, out famReinforcementLintel);
                Document docImages = null;
                // Stays empty when neither family exists, so TotalMethod then finds no legend and
                // the deletion of copied legends below is skipped.
                List<View> ListViews = new List<View>();
                if (famSteelLintel != null || famReinforcementLintel != null)
                {
                    docImages = VedomostLintelsHelp.docImages(uiapp, ref indexError, italic);
                    if (indexError == 1)
                    {
                        uiapp.DialogBoxShowing -= VedomostLintelsHelp.MyDialogBoxShowingEventHandler;
                        uiapp.DialogBoxShowing -= dialogBoxShowingHandler;
                        return;
                    }

                    //копируем виды-легенды всех возможных типов перемычек
                    ListViews = VedomostLintelsHelp.CopyLegends(docImages, doc, ListNamesViews);
                }


                // обработка списков геометрической информации у перемычек конкретной группы
                foreach (View viewTemp in ListViews)
                    CrearForVedomostLintel.CreateEntityWelding(viewTemp);
                // The copied legends are committed before collection starts; the same Transaction
                // object is then started again for collection, image creation and cleanup.
                tx.Commit();
                //сбор информации о перемычках
                tx.Start(TR.GT("Ведомость перемычек"));

                // A steel instance may add several entries, one per matching type flag, while a
                // reinforcement instance adds at most one.
                if (famSteelLintel != null)
                {
                    //получаем все экземпляры семейства
                    List<FamilyInstance> ListSteelLintel =
                        VedomostLintelsHelp.GetAllFamInsForFamily(doc, famSteelLintel, levelName, ListElements);
                    //получаем информацию о каждой перемычке
                    foreach (var steelLintelTemp in ListSteelLintel)
                        GetInfoFromSteelLintel(steelLintelTemp, nameParPos, ListViews);
                }

                if (famReinforcementLintel != null)
                {
                    List<FamilyInstance> ListReinforcementLintel =
                        VedomostLintelsHelp.GetAllFamInsForFamily(doc, famReinforcementLintel, levelName, ListElements);
                    foreach (var reinforcementLintelTemp in ListReinforcementLintel)
                        GetInfoFromReinforCementLintel(reinforcementLintelTemp, doc, nameParPos, ListViews);
                }

                // The progress maximum is the number of entries and the value rises by one per
                // entry, so it reaches the maximum on the last one.
                ProgressBarForm progressBarForm = new ProgressBarForm(0, ListInfoAboutImageLintel.Count());
                int countProgress = 0;
                progressBarForm.Show();
                foreach (InfoAboutImageLintel infoAboutImageTemp in ListInfoAboutImageLintel)
                {
                    // Runs inside the still-started transaction; tx is handed on to
                    // SetValueAndCreateImage and from there to CreateImage.
                    TotalCreateImage(infoAboutImageTemp, uidoc, doc, tx, serverPath, pathServer, imageSupportAngle,
                        ListViews, nameParPos);
                    countProgress += 1;
                    progressBarForm.BringToFront();
                    progressBarForm.progressBar1.Value = countProgress;
                }

                progressBarForm.Close();
                // docImages is null when neither lintel family was found.
                if (docImages != null)
                    docImages.Close();
                // The copied template legends are deleted in a subtransaction before the commit,
                // so they do not stay in the project; the Count check avoids calling Delete with
                // an empty list.
                using (SubTransaction stTemp = new SubTransaction(doc))
                {
                    stTemp.Start();
                    if (ListViews.Count != 0)
                        doc.Delete(ListViews.Select(x => x.Id).ToList());
                    stTemp.Commit();
                }

                tx.Commit();
                if (viewSchedule != null)
                    uidoc.RequestViewChange(viewSchedule);
            }
            uiapp.DialogBoxShowing -= VedomostLintelsHelp.MyDialogBoxShowingEventHandler;
            uiapp.DialogBoxShowing -= dialogBoxShowingHandler; //прекращает следить за данным окружением
            using (Transaction tx = new Transaction(doc))
            {
                tx.Start(TR.GT("Удаление"));
                CrearForVedomostLintel.ClearAllForVedomostLintel(doc);
                tx.Commit();
            }
        }

        /// <summary>
        /// метод, который получает информацию о параметрах на перемычке из уголков
        /// далее через нижние методы формирование имени ключа разделов знаний
        /// обработка данной информации (создание изображения с границей)
        /// и его фильтрация после - перезапись общих параметров для всей перемычки в данном проекте
        /// </summary>
        /// <param name="famIns"></param>
        /// <param name="nameParPos"></param>
        /// <param name="ListViews"></param>
        public static void GetInfoFromSteelLintel(FamilyInstance famIns, string nameParPos, List<View> ListViews)
        {
            // получаем перемычки из уголков
            //одинарный
            bool typeOneAngle = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Уголок одинарный", lang));
            //сдвоенный
            bool typeTwoAngle = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Уголки", lang));
            //сдвойной стыковой
            bool typeTwoAngleT = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Уголки встык", lang));
            //из пластинами
            bool typePlate = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Пластины", lang));
            //швеллер
            bool typeShveller = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Швеллер", lang));
            // The reinforcement flag is also read from steel-family instances; such lintels go
            // through the bar-count branches below, not through GetInfoFromReinforCementLintel.
            bool typeReinforcementLintel = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Арматура", lang));
            //2 швеллера + пластины ГОСТ
            bool typeTwoShvellers = VedomostLintelsHelp.GetValueFromLintelParam(famIns, LintelLangHelp.GetNamePar("Два швеллера", lang));

            // Starts at 1 and is shared by ref across every GetParametersFromElForDimensions call
            // for this instance, so an instance matching several flags keeps one running counter.
            int indexCountName = 1;
            // Flags are tested independently, so one instance can yield several entries, for
            // example a single angle and a channel at once.
            if (typeOneAngle)
            {
                //получаем список необходимых параметров в текущем надписи
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота уголка", "Ширина уголка" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);

                // Arguments are the legend name, the part family names, part numbers matching them
                // one to one, no reinforcement geometry and nameFamily true; dimension names and
                // values come from the call just above.
                TotalMethod("Angle", new List<string>() { "BS_Перемычка_Уголок" }, famIns, nameParPos, new List<string>() { "1" },
                    ListViews, null, true, TempListNames,
                    TempListValues);
            }

            // Two angles without plates; the plate case is the next branch, so exactly one of the
            // two runs when typeTwoAngle is set.
            if (typeTwoAngle && !typePlate)
            {
                //получаем список необходимых параметров в текущем надписи
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота уголка", "Высота уголка", "Ширина уголка", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);

                TotalMethod("TwoAngles", new List<string>() { "BS_Перемычка_Уголок" }, famIns, nameParPos,
                    new List<string>() { "1" },
                    ListViews, null, true, TempListNames,
                    TempListValues);
            }

            if (typeTwoAngle & typePlate)
            {
                //получаем список необходимых параметров в текущем надписи
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота уголка", "Высота уголка", "Ширина уголка", "Ширина", "Длина пластины" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);

                // Two part families mean two part numbers, "1" for the angles and "2" for the
                // plate; the two lists must stay the same length because values are read per part
                // and later matched to callouts by index.
                TotalMethod("TwoAnglesAndPlate", new List<string>() { "BS_Перемычка_Уголок", "BS_Пластина_ГОСТ 103-2006" },
                    famIns, nameParPos, new List<string>() { "1", "2" },
                    ListViews, null, true, TempListNames,
                    TempListValues);
            }

            if (typeTwoAngleT)
            {
                //получаем список необходимых параметров в текущем надписи
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота уголка", "Высота уголка", "Ширина уголка" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);

                TotalMethod("TwoAnglesT", new List<string>() { "BS_Перемычка_Уголок" }, famIns, nameParPos,
                    new List<string>() { "1" },
                    ListViews, null, true, TempListNames,
                    TempListValues);
            }

            if (typeShveller)
            {
                //получаем список необходимых параметров в текущем надписи
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота швеллера", "Ширина швеллера" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);

                TotalMethod("Shveller", new List<string>() { "BS_Перемычка_Швеллер" }, famIns, nameParPos,
                    new List<string>() { "1" },
                    ListViews, null, true, TempListNames, TempListValues);
            }

            // получаем перемычки из арматуры с цпр и без
            if (typeReinforcementLintel)
            {
                // Instances without a bar-count parameter are skipped entirely; this check also
                // ensures the FirstOrDefault below is not null.
                if (famIns.GetParameters(LintelLangHelp.GetNamePar("Количество арматуры", lang))
                        .Count != 0) //не рассматриваем перемычки без параметра количества арматуры
                {
                    // Cement counts only when its parameter exists and holds 1; a missing
                    // parameter or 0 means bars only.
                    bool existCPR = false;
                    Parameter paramCPR = famIns.GetParameters(LintelLangHelp.GetNamePar("ЦПР", lang)).FirstOrDefault();
                    if (paramCPR != null && paramCPR.AsInteger() == 1)
                        existCPR = true;

                    // Counts 1 to 5 each select one legend; any other value adds no entry for this
                    // instance.
                    int countReinforcement = famIns.GetParameters(LintelLangHelp.GetNamePar("Количество арматуры", lang)).FirstOrDefault().AsInteger();
                    if (countReinforcement == 1)
                    {
                        if (existCPR)
                        {
                            // The dimension name lists grow with the bar count: one "Шаг арматуры"
                            // per gap between bars, plus cement height and width when cement is
                            // present.
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Высота ЦПР", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement1+Cement",
                                new List<string>() { "BS_Перемычка_Арматура", "BS_Перемычка_ЦПР" }, famIns, nameParPos,
                                new List<string>() { "1", "2" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                        else
                        {
                            // A single bar without cement has no dimensions, so an empty name list
                            // is passed.
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement1", new List<string>() { "BS_Перемычка_Арматура" }, famIns,
                                nameParPos, new List<string>() { "1" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                    }

                    if (countReinforcement == 2)
                    {
                        if (existCPR)
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Высота ЦПР", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement2+Cement",
                                new List<string>() { "BS_Перемычка_Арматура", "BS_Перемычка_ЦПР" }, famIns, nameParPos,
                                new List<string>() { "1", "2" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                        else
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement2", new List<string>() { "BS_Перемычка_Арматура" }, famIns,
                                nameParPos, new List<string>() { "1" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                    }

                    if (countReinforcement == 3)
                    {
                        if (existCPR)
                        {
                            // For 3 bars with cement the names are two spacings, cement height and
                            // width, four in all, and the legend is "Reinforcement3+Cement".
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры", "Высота ЦПР", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement3+Cement",
                                new List<string>() { "BS_Перемычка_Арматура", "BS_Перемычка_ЦПР" }, famIns, nameParPos,
                                new List<string>() { "1", "2" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                        else
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement3", new List<string>() { "BS_Перемычка_Арматура" }, famIns,
                                nameParPos, new List<string>() { "1" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                    }

                    if (countReinforcement == 4)
                    {
                        if (existCPR)
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры", "Шаг арматуры", "Высота ЦПР", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement4+Cement",
                                new List<string>() { "BS_Перемычка_Арматура", "BS_Перемычка_ЦПР" }, famIns, nameParPos,
                                new List<string>() { "1", "2" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                        else
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры", "Шаг арматуры" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement4", new List<string>() { "BS_Перемычка_Арматура" }, famIns,
                                nameParPos, new List<string>() { "1" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                    }

                    if (countReinforcement == 5)
                    {
                        if (existCPR)
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры", "Шаг арматуры", "Шаг арматуры", "Высота ЦПР", "Ширина" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement5+Cement",
                                new List<string>() { "BS_Перемычка_Арматура", "BS_Перемычка_ЦПР" }, famIns, nameParPos,
                                new List<string>() { "1", "2" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                        else
                        {
                            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Шаг арматуры", "Шаг арматуры", "Шаг арматуры", "Шаг арматуры" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                            TotalMethod("Reinforcement5", new List<string>() { "BS_Перемычка_Арматура" }, famIns,
                                nameParPos, new List<string>() { "1" },
                                ListViews, null, true, TempListNames,
                                TempListValues);
                        }
                    }
                }
            }

            //2 швеллера + пластины ГОСТ
            if (typeTwoShvellers)
            {
                VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string>() { "Ширина", "Ширина швеллера" }, famIns, out List<string> TempListNames, out List<string> TempListValues, ref indexCountName, lang);
                // Two plate parts and one channel give part numbers "1", "2" and "3"; both plates
                // are looked up with the same family name.
                TotalMethod("TwoShvellers",
                    new List<string>() { "BS_Пластина_ГОСТ 103-2006", "BS_Пластина_ГОСТ 103-2006", "BS_Перемычка_Швеллер" },
                    famIns, nameParPos, new List<string>() { "1", "2", "3" },
                    ListViews, null, true, TempListNames,
                    TempListValues);
            }
        }

        /// <summary>
        /// метод, который получает информацию о параметрах на перемычке из арматуры
        /// далее через нижние методы формирование имени ключа разделов знаний
        /// обработка данной информации (создание изображения с границей)
        /// и его фильтрация после - перезапись общих параметров для всей перемычки в данном проекте
        /// </summary>
        public static void GetInfoFromReinforCementLintel(FamilyInstance famIns, Document doc, string nameParPos,
            List<View> ListViews)
        {
            // ищем количество перемычек в наборе
            int countReinforcement = 1;
            // Flags and type assignments are read from the type (Symbol), not from the instance.
            Element elType = famIns.Symbol;
            // Keeps the highest i from 2 to 5 whose flag is set: with flags 2 and 3 set the count
            // is 3, with none set it stays 1. The digit is appended after GetNamePar, so only the
            // base name goes through it.
            for (int i = 2; i <= 5; i++)
            {
                if (VedomostLintelsHelp.GetValueFromLintelParam(elType,
                        LintelLangHelp.GetNamePar("Перемычка", lang) + i))
                    countReinforcement = i;
            }

            // The legend name follows the count, for example "ReinforcementLintel3".
            string nameMainView = "ReinforcementLintel" + countReinforcement;

            //list of types that are in use
            List<string> ListDescrFor1TypeOfLintel = new List<string>();
            // SoderJ holds the slot number of each assigned type and becomes the part number list
            // passed to TotalMethod.
            List<string> SoderJ = new List<string>();
            List<InfoAboutReinforcementLintel> ListInfoAboutReinforcementLintel =
                new List<InfoAboutReinforcementLintel>();
            // Counts assigned types starting at 1; its final value numbers the extra angle part.
            int cnt = 1;
            for (int i = 1; i <= countReinforcement; i++)
            {
                //check whether the type is set (otherwise it is not counted)
                Parameter par = elType.GetParameters(LintelLangHelp.GetNamePar("ТипПеремычки" + i, lang)).FirstOrDefault();
                // A slot counts only when its parameter exists, holds an id other than -1 and that
                // id resolves to an element; unassigned slots are skipped, so SoderJ can have gaps
                // such as "1", "3".
                if (par != null && par.AsElementId() != new ElementId(-1) &&
                    doc.GetElement(par.AsElementId()) != null)
                {
                    FamilySymbol type = (FamilySymbol)doc.GetElement(par.AsElementId());
                    // получение названия типа
                    string nameType = type.Name;
                    ListDescrFor1TypeOfLintel.Add(nameType);
                    SoderJ.Add(Convert.ToString(i));
                    // получение высоты и ширины перемычки
                    double valueElevationVerh = 100;
                    double valueElevationBottom = 100;
                    Parameter parEv = type
                        .GetParameters(LintelLangHelp.GetNamePar("Высота", lang))
                        .FirstOrDefault();
                    Parameter parEb = type
                        .GetParameters(LintelLangHelp.GetNamePar("Ширина", lang)).FirstOrDefault();
                    if (parEv != null && parEb != null)
                    {
                        valueElevationVerh = parEv.AsDouble();
                        valueElevationBottom = parEb.AsDouble();
                    }

                    // The type's "Высота" value becomes l and its "Ширина" value becomes h; both
                    // stay in feet, the internal unit, and are scaled later in
                    // CreateFormForReinforcementLintel.
                    double lReinforcementLintel = valueElevationVerh;
                    double hReinforcementLintel = valueElevationBottom;
                    InfoAboutReinforcementLintel infoAboutLintelTemp = new InfoAboutReinforcementLintel(lReinforcementLintel, hReinforcementLintel, typeConstrLintel.lintel);
                    ListInfoAboutReinforcementLintel.Add(infoAboutLintelTemp);
                    cnt += 1;
                }
            }

            // вычисление длин и их округление
            List<string> ListDimensionsValue = new List<string>();
            // Only done when at least one type was assigned; otherwise the lintels contribute no
            // dimension values.
            if (ListInfoAboutReinforcementLintel.Count != 0)
            {
                // Each length becomes millimetres rounded to one decimal, then one more value is
                // added: the largest h, converted the same way. Example: l of 3.0 and 2.5 ft with
                // h of 0.5 and 0.6 ft give "914.4", "762", "182.9". ToString uses the current
                // culture's decimal separator.
                ListDimensionsValue = ListInfoAboutReinforcementLintel
                    .Select(x => Math.Round((x.l) * 304.8, 1).ToString()).ToList();
                ListDimensionsValue.Add(Math.Round(ListInfoAboutReinforcementLintel.Select(x => x.h * 304.8).Max(), 1)
                    .ToString());
            }

            //получение номеров размеров
            List<string> ListNumbersElem = new List<string>();
            // Ends as the number of dimension values plus one, so the angle numbers added below
            // continue the sequence; with three values they become 4 to 7.
            int cntSumOfInt = 1;
            for (int i = 0; i < ListDimensionsValue.Count; i++)
            {
                ListNumbersElem.Add(Convert.ToString(i + 1));
                cntSumOfInt += 1;
            }

            //проверка на добавление семейного символа уголка к перемычке
            if (elType.GetParameters(TR.GT("ДопУголок")).Count() > 0)
            {
                if (elType.GetParameters(TR.GT("ДопУголок")).FirstOrDefault().AsInteger() == 1)
                {
                    double sizeUpUgolok = 0;
                    if (elType.GetParameters(TR.GT("Высота уголка")).FirstOrDefault() != null)
                        sizeUpUgolok = elType.GetParameters(TR.GT("Высота уголка")).FirstOrDefault().AsDouble() *
                                       304.8; //заодно перевод в милиметры для дальнейшей обработки
                    double sizeShelfUpUgolok = 0;
                    if (elType.GetParameters(TR.GT("Ширина уголка")).FirstOrDefault() != null)
                        sizeShelfUpUgolok = elType.GetParameters(TR.GT("Ширина уголка")).FirstOrDefault().AsDouble() *
                                            304.8;
                    double offsetX = 0;
                    if (elType.GetParameters(TR.GT("Смещение допX")).FirstOrDefault() != null)
                        offsetX = elType.GetParameters(TR.GT("Смещение допX")).FirstOrDefault().AsDouble() *
                                  304.8;
                    double offsetZ = 0;
                    if (elType.GetParameters(TR.GT("Смещение допZ")).FirstOrDefault() != null)
                        offsetZ = elType.GetParameters(TR.GT("Смещение допZ")).FirstOrDefault().AsDouble() *
                                  304.8;
                    // The angle entry is stored in millimetres, unlike the lintel entries in feet;
                    // CreateFormForReinforcementLintel divides angle values by 304.8 back to feet.
                    InfoAboutReinforcementLintel inAboutDopAngle =
                        new InfoAboutReinforcementLintel(sizeUpUgolok, sizeShelfUpUgolok, offsetX, offsetZ,
                            typeConstrLintel.angle);
                    ListInfoAboutReinforcementLintel.Add(inAboutDopAngle);
                    // Four values are added in a fixed order (offset X, shelf width, height,
                    // absolute offset Z), unrounded, and matched one to one to the four numbers
                    // added below.
                    ListDimensionsValue.Add(offsetX.ToString());
                    ListDimensionsValue.Add(sizeShelfUpUgolok.ToString());
                    ListDimensionsValue.Add(sizeUpUgolok.ToString());
                    ListDimensionsValue.Add(Math.Abs(offsetZ).ToString());
                    ListNumbersElem.Add(cntSumOfInt.ToString());
                    ListNumbersElem.Add((cntSumOfInt + 1).ToString());
                    ListNumbersElem.Add((cntSumOfInt + 2).ToString());
                    ListNumbersElem.Add((cntSumOfInt + 3)
                        .ToString());
                    // Part name for the angle; TotalMethod passes it through GetNamePar like the
                    // type names.
                    string stTemp = "Перемычка_Уголок";
                    ListDescrFor1TypeOfLintel.Add(stTemp);
                    SoderJ.Add(cnt.ToString());
                }
            }


            // Passes nameFamily false and the collected geometry, so SetValueAndCreateImage will
            // reshape the legend through CreateFormForReinforcementLintel.
            TotalMethod(nameMainView, ListDescrFor1TypeOfLintel, famIns, nameParPos, SoderJ, ListViews,
                ListInfoAboutReinforcementLintel, false, ListNumbersElem, ListDimensionsValue);
        }

        /// <summary>
        /// процедура, которая связывается с фильтрованием информации и формированием уникальных имён под каждый семейный символ
        /// завершающая процедура для формирования в последующем рисунков
        /// </summary>
        /// <param name="nameLegeng"></param>
        /// <param name="ListNamesParts"></param>
        /// <param name="famIns"></param>
        /// <param name="nameParPos"></param>
        /// <param name="ListNumbers"></param>
        /// <param name="ListViews"></param>
        /// <param name="ListInfoAboutReinforcementLintel"></param>
        /// <param name="nameFamily"></param>
        /// <param name="ListNumbersForDimensions"></param>
        /// <param name="ListValuesForDimensions"></param>
        public static void TotalMethod(string nameLegeng, List<string> ListNamesParts, FamilyInstance famIns,
            string nameParPos, List<string> ListNumbers,
            List<View> ListViews, List<InfoAboutReinforcementLintel> ListInfoAboutReinforcementLintel, bool nameFamily,
            List<string> ListNumbersForDimensions, List<string> ListValuesForDimensions)
        {
            // получаем вид
            View view = ListViews
                .Where(x => x.IsValidObject && x.Name == nameLegeng).FirstOrDefault();
            // A missing or deleted legend with this name drops the request with no entry added.
            // Otherwise the part values and the joined lists form nameImage, with no separator
            // inside each list: view "Angle", number "1", part value "5" and dimension values
            // "100" and "75" give "BS_Lintel_Angle_1_5_10075".
            if (view != null)
            {
                //фильтруем список типов (для перевода)
                var ListNamesPartsLang = ListNamesParts.Select(x => LintelLangHelp.GetNamePar(x, lang)).ToList();
                //фильтруем список (берём из этих типов параметры номер позиции)
                var ListValuesParts = ListNamesPartsLang
                    .Select(x => VedomostLintelsHelp.GetValueFromParamPartOfLintel(famIns, x, nameParPos, nameFamily))
                    .ToList();
                //формируем имя для перемычки
                string nameImage = "BS_Lintel_" + view.Name + "_" + string.Join("", ListNumbers) + "_" +
                                   string.Join("", ListValuesParts) + "_" + string.Join("", ListValuesForDimensions);
                //добавляем сопряжения уголка, если указано
                if (imageSupportAngle)
                {
                    //преобразуем перемычку и получаем информацию о уголках
                    SupportAngleHelp.CheckSupportAngles(famIns, out InfoSupportAngles infoSupportAngle, nameParPos);
                    // The name changes only when CheckSupportAngles reports an angle: height then
                    // length in millimetres are concatenated, after "_2хDop" when both sides have
                    // angles and "_1хDop" otherwise.
                    if (infoSupportAngle.existSupportAngle)
                    {
                        string lengthAndHeight = (infoSupportAngle.h * 304.8).ToString() + (infoSupportAngle.l *
                            304.8).ToString(); //важна для формирования имени вида картинки высота и длина уголка, стоящего на перемычке
                        if (infoSupportAngle.leftAngle && infoSupportAngle.rightAngle)
                            nameImage = nameImage + "_2хDop" + lengthAndHeight;
                        else
                            nameImage = nameImage + "_1хDop" + lengthAndHeight;
                    }
                }

                //объявляем значение отметки
                string strElevation = "";
                // The elevation text stays empty when elevations are off, so entries with the same
                // name then share one empty elevation.
                if (setElevations)
                    strElevation = VedomostLintelsHelp.GetElevation(famIns, lang);
                //добавляем в обобщённый список перемычек
                ListInfoAboutImageLintel.Add(
                    new InfoAboutImageLintel(famIns, nameImage, ListNumbers, ListValuesParts, view,
                        ListInfoAboutReinforcementLintel, ListNumbersForDimensions, ListValuesForDimensions,
                        strElevation));
            }
        }

        /// <summary>
        /// Turns one entry into an image and passes it to SetImageParam, exporting a new image only
        /// when no image with the same file name is in ListImages.
        /// </summary>
        public static void TotalCreateImage(InfoAboutImageLintel infoAboutImageLintel, UIDocument uidoc,
            Document doc, Transaction tx, bool serverPath, string pathServer, bool imageSupportAngle,
            List<View> ListViews, string nameParPos)
        {
            string fullPath = "";
            string tempStr = "";
            // Collects the distinct elevation texts of every entry with the same nameImage, so
            // lintels drawn alike but at different levels share one image that lists all their
            // elevations.
            List<string> elevationLevelList = ListInfoAboutImageLintel
                .Where(x => x.nameImage == infoAboutImageLintel.nameImage).Select(x => x.elevationLevel).Distinct()
                .ToList();
            //упорядочиваем для формирования отметок у перемычки
            elevationLevelList.Sort(new NameComparer());
            // The sorted elevation texts are joined with no separator after one underscore, so two
            // texts give nameImage + "_" + both texts; the result plus ".jpg" is the file name
            // looked up below.
            string nameForImage = infoAboutImageLintel.nameImage + "_" + string.Join("", elevationLevelList);
            // The match compares file names only and ignores the folder.
            string pathVynoska = ListImages
                .Where(x => Path.GetFileName(x.Path) == nameForImage + ".jpg")
                .Select(x => x.Path).FirstOrDefault();
            if (!string.IsNullOrEmpty(pathVynoska)) //значит, такое изображение уже загружено
            {
                tempStr = ListImages
                    .Where(x => Path.GetFileName(x.Path) == nameForImage + ".jpg")
                    .Select(x => Path.GetFileName(x.Path)).FirstOrDefault().Replace(".jpg", "");
                fullPath = pathVynoska;
            }
            else
            {
                fullPath = SetValueAndCreateImage(uidoc, doc, infoAboutImageLintel, tx, nameForImage, serverPath,
                    pathServer, imageSupportAngle, ListViews, nameParPos);
            }

            // If no file exists at the path, the instance gets no image and no error is raised.
            if (File.Exists(fullPath))
            {
                using (var st1 = new SubTransaction(doc))
                {
                    st1.Start();
                    VedomostLintelsHelp.SetImageParam(doc, fullPath, nameForImage, infoAboutImageLintel.famIns,
                        ref ListImages);
                    st1.Commit();
                }
            }
        }

        /// <summary>
        /// технический метод для заполнения параметров из надписей разделов знаний и для сбора картинок (по нажатию кнопки)
        /// </summary>
        /// <param name="infoAboutImageLintel"></param>
        public static string SetValueAndCreateImage(UIDocument uidoc, Document doc, InfoAboutImageLintel infoAboutImageLintel,
            Transaction tx, string nameForImage, bool serverPath, string pathServer, bool imageSupportAngle, List<View> ListViews, string nameParPos)
        {
            string path = "";
            // All edits to the legend copy happen in one subtransaction inside the caller's
            // transaction; the copy is deleted before the commit, so only the exported file
            // remains.
            using (var st = new SubTransaction(doc))
            {
                st.Start();
                //копируем вид - легенду вместе с детализацией
                 View legend = doc.GetElement(infoAboutImageLintel.viewLegend.Duplicate(ViewDuplicateOption.WithDetailing)) as View;

                // Applied to the copy as it was to the templates in FillImagesForLintels, and
                // regenerated before the collectors below read the copy.
                CrearForVedomostLintel.CreateEntityWelding(legend);
                doc.Regenerate();
                //обработка значений выносок
                List<AnnotationSymbol> ListVynosky =
                    new FilteredElementCollector(doc, legend.Id)
                        .OfCategory(BuiltInCategory.OST_GenericAnnotation)
                        .WhereElementIsNotElementType()
                        .Where(x => x is AnnotationSymbol &&
                                    ((AnnotationSymbol)x).AnnotationSymbolType.FamilyName ==
                                    famVynoskaForScheduleDetail)
                        .Select(x => (AnnotationSymbol)x).ToList();
                //получаем размеры на легенде
                List<Dimension> ListDimensions = new FilteredElementCollector(doc, legend.Id)
                    .OfCategory(BuiltInCategory.OST_Dimensions).WhereElementIsNotElementType().ToList()
                    .Where(x => x is Dimension)
                    .Select(x => (Dimension)x).ToList();
                //создаём формы для перемычек из арматуры
                if (infoAboutImageLintel.ListInfoAboutReinforcementLintel != null)
                    CreateFormForReinforcementLintel(infoAboutImageLintel.ListInfoAboutReinforcementLintel,
                        infoAboutImageLintel.ListNumbers, ListVynosky,
                        doc, legend, ListDimensions);

                //устанавливаем нужные значения выносок обработанной информации
                for (int i = 0; i < infoAboutImageLintel.ListNumbers.Count; i++)
                    VedomostLintelsHelp.SetValueAnnotationSymbol(ListVynosky, infoAboutImageLintel.ListNumbers[i],
                        infoAboutImageLintel.ListValues[i]);
                // Callouts are filled after CreateFormForReinforcementLintel, which finds them by
                // their "#n" placeholder text; numbers and values are paired by index, so
                // ListValues needs at least as many items as ListNumbers.
                doc.Regenerate();
                //удаляем незаполненные выноски
                foreach (AnnotationSymbol vynoskaTemp in ListVynosky)
                {
                    // A callout whose top text still contains "#" after filling got no value and
                    // is deleted from the copy.
                    if (vynoskaTemp.GetParameters(paramVynoskaVerh).Count() != 0)
                    {
                        string text = vynoskaTemp.GetParameters(paramVynoskaVerh).First().AsString();
                        if (text.Contains("#"))
                            doc.Delete(vynoskaTemp.Id); //если значение выноски не заполнено, удаляем её
                    }
                }

                // Runs after the reinforcement shape has moved the dimensions and before elevation
                // marks are placed.
                ProcessingWighDimensions(infoAboutImageLintel.ListNumbersForDimensions,
                    infoAboutImageLintel.ListValuesForDimensions, ListDimensions, doc);
                ProcessingWithElevations(doc, legend, infoAboutImageLintel);
                if (imageSupportAngle)
                {
                    SupportAngleHelp.AddSupportAngleImage(ListViews, legend, infoAboutImageLintel, nameParPos);
                }

                // Exports the finished copy under nameForImage; TotalCreateImage checks the
                // returned path with File.Exists.
                path = VedomostLintelsHelp.CreateImage(legend, tx, uidoc, doc, nameForImage, serverPath, pathServer);
                // The copy is deleted whether or not export produced a file.
                doc.Delete(legend.Id);
                st.Commit();

                return path;
            }
        }

        /// <summary>
        /// Fills or removes the placeholder dimensions of a legend copy, then deletes dimensions
        /// left unfilled or measuring zero.
        /// </summary>
        private static void ProcessingWighDimensions(List<string> ListNumbersForDimensions,
            List<string> ListValuesForDimensions, List<Dimension> ListDimensions, Document doc)
        {
            
            //проставляем на выносках нужные размеры
            if (createDimensions)
            {
                // Numbers and values are paired by index; a dimension is found by its override
                // text, "#" plus the number, so "#2" receives the second value.
                for (int i = 0; i < ListNumbersForDimensions.Count; i++)
                {
                    string number = ListNumbersForDimensions[i];
                    string value = ListValuesForDimensions[i];
                    Dimension dimTemp =
                        ListDimensions.Where(x => x.ValueOverride == "#" + number).FirstOrDefault();
                    if (dimTemp != null)
                    {
                        // The value is prefixed with U+200E, the invisible Unicode left-to-right
                        // mark, so the override text is not the bare number.
                        dimTemp.ValueOverride = '\u200E' +
                                                value; //ставим для того, чтобы задать значение у размера(задаём без значка миллиметра, чтобы он считал)
                    }
                }
            }
            else
            {
                // With dimensions off, every dimension on the copy is deleted, so the loop below
                // finds none still valid.
                if (ListDimensions.Count != 0)
                    doc.Delete(ListDimensions.Select(x => x.Id)
                        .ToList());
            }

            //собираем незаполненные и нулевые размеры (мы их удаляем)
            List<Dimension> ListDimensionsDel = new List<Dimension>();
            foreach (Dimension dimTemp in ListDimensions)
            {
                // Skips dimensions already deleted above.
                if (dimTemp.IsValidObject)
                {
                    var val = dimTemp.ValueOverride;
                    // A dimension still holding "#" got no value, and one whose shown value is "0"
                    // is removed as well.
                    if (val.Contains("#") || dimTemp.ValueString == "0")
                        ListDimensionsDel.Add(dimTemp);
                }
            }

            //redundant dimensions are removed
            if (ListDimensionsDel.Count != 0)
            {
                // Errors from this deletion are caught and ignored, so the image is still exported
                // with those dimensions in place.
                try
                {
                    doc.Delete(ListDimensionsDel.Select(x => x.Id)
                        .ToList()); //удаляем элементы с пустыми размерами!
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reshapes the reinforcement lintel symbol on a legend copy to the collected sizes and
        /// moves callouts and dimensions around it.
        /// </summary>
        public static void CreateFormForReinforcementLintel(
            List<InfoAboutReinforcementLintel> ListInfoAboutReinforcementLintel, List<string> ListNumersElem,
            List<AnnotationSymbol> ListVynosky, Document doc, View legend, List<Dimension> ListDimensions)
        {
            // Every size written to the symbol is divided by this factor of 5, and positions
            // computed from sizes use the same factor.
            double intVal = 5;
            //перемычки из арматуры
            List<InfoAboutReinforcementLintel> ListInfoAboutLintelVsist = ListInfoAboutReinforcementLintel
                .Where(x => x.type == typeConstrLintel.lintel).ToList();
            // The first detail component on the copy whose family name contains
            // famUgoReinforcementLintel; without one nothing is reshaped or moved.
            FamilyInstance glav =
                new FilteredElementCollector(doc, legend.Id).OfCategory(BuiltInCategory.OST_DetailComponents)
                    .WhereElementIsNotElementType().ToList()
                    .Where(x => ((FamilyInstance)x).Symbol.FamilyName.Contains(famUgoReinforcementLintel))
                    .Select(x => (FamilyInstance)x).FirstOrDefault();
            if (glav == null)
                return;
            
            // HMax gets the largest h divided by 5; h values of 0.5 and 0.6 ft give 0.12.
            Parameter parMax = glav.GetParameters("HMax").FirstOrDefault();
            //sets the parameter of the general height value (highest of all)
            if (parMax != null && ListInfoAboutLintelVsist.Count != 0)
                parMax.Set(ListInfoAboutLintelVsist.Select(x => x.h / intVal).ToList().Max());
            //задаём каждому параметру длину и высоту
            double t = 0;
            // t is read from the symbol and added after each segment when callout positions are
            // computed below; it stays 0 if the parameter is missing.
            Parameter parInt = glav.GetParameters("t").FirstOrDefault();
            if (parInt != null)
                t = parInt.AsDouble();
            // Segment i sets parameters L(i+1) and H(i+1); a segment whose pair is missing is left
            // unchanged.
            for (int i = 0; i < ListInfoAboutLintelVsist.Count; i++)
            {
                double h = ListInfoAboutLintelVsist[i].h;
                double l = ListInfoAboutLintelVsist[i].l;
                Parameter parL = glav.GetParameters("L" + Convert.ToString(i + 1)).FirstOrDefault();
                Parameter parH = glav.GetParameters("H" + Convert.ToString(i + 1)).FirstOrDefault();
                if (parL != null && parH != null)
                {
                    parH.Set(h / intVal);
                    parL.Set(l / intVal);
                }
            }

            // Regenerated so the bounding box read next reflects the new sizes.
            doc.Regenerate();
            //get the minimum point of the bounding box
            double l1 = 0;
            BoundingBoxXYZ bb = glav.get_BoundingBox(legend);
            XYZ vertMin = bb.Min;
            //перемещаем выноски перемычек в нужное положение
            for (int i = 0; i < ListInfoAboutLintelVsist.Count; i++)
            {
                // Each leader end goes to the left edge plus the scaled widths and t of earlier
                // segments plus half this one, and to the box bottom plus this segment's scaled
                // height. With l of 3 and 4 ft and t of 0.1, the first X offset is 0.3, l1 becomes
                // 0.7 and the second X offset is 1.1.
                XYZ vertNew = new XYZ(vertMin.X + l1 + ListInfoAboutLintelVsist[i].l / (2 * intVal), vertMin.Y + ListInfoAboutLintelVsist[i].h / intVal, 0);
                // Callouts are matched by placeholder text "#1", "#2" in segment order, not by the
                // numbers in SoderJ.
                string number = "#" + Convert.ToString(i + 1);
                AnnotationSymbol vynoskaSteel = ListVynosky.Where(x =>
                    x.GetParameters(paramVynoskaVerh).Count() != 0 &&
                    x.GetParameters(paramVynoskaVerh).First().AsString() == number).FirstOrDefault();
                if (vynoskaSteel != null)
                {
                    // Only the first leader is used: the whole callout moves by the distance from
                    // that leader end to the target, then the leader end is set to the target.
                    Leader leader = vynoskaSteel.GetLeaders().Cast<Leader>().FirstOrDefault();
                    if (leader != null)
                    {
                        XYZ posSt = leader.End;
                        XYZ trans = vertNew - posSt;
                        ElementTransformUtils.MoveElement(doc, vynoskaSteel.Id, trans);
                        leader.End = vertNew;
                    }
                }

                l1 = l1 + ListInfoAboutLintelVsist[i].l / intVal + t;
            }


            //перемычки из уголков
            //only 1 additional angle is taken into account
            InfoAboutReinforcementLintel ListInfoAboutLintelAngle = ListInfoAboutReinforcementLintel
                .Where(x => x.type == typeConstrLintel.angle).ToList().FirstOrDefault();
            // Only the first angle entry is used; its millimetre values become feet, are raised to
            // a minimum, divided by 5, and are written only when all three parameters exist.
            if (ListInfoAboutLintelAngle != null)
            {
                double sizeHeightAngle = ListInfoAboutLintelAngle.h / 304.8; //переводим значение в футы
                double sizeLengthAngle = ListInfoAboutLintelAngle.l / 304.8;
                double offsetZ = ListInfoAboutLintelAngle.k / 304.8;
                //ограничиваем минимальный размер уголка
                if (sizeHeightAngle < 0.22965879265091863) sizeHeightAngle = 0.22965879265091863;
                if (sizeLengthAngle < 0.22965879265091863) sizeLengthAngle = 0.22965879265091863;

                //указываем его
                Parameter parLengthAngle = glav.GetParameters("ШиринаУголка").FirstOrDefault();
                Parameter parHeightAngle = glav.GetParameters("ВысотаУголка").FirstOrDefault();
                Parameter parOffsetZ = glav.GetParameters("СмещениеУголкаZ").FirstOrDefault();
                if (parLengthAngle != null && parHeightAngle != null && parOffsetZ != null)
                {
                    parHeightAngle.Set(sizeHeightAngle / intVal);
                    parLengthAngle.Set(sizeLengthAngle / intVal);
                    parOffsetZ.Set(offsetZ / intVal);
                }
            }
            else
            {
                // Without an angle entry the symbol's "Уголок" parameter is set to 0.
                Parameter par4 = glav.GetParameters("Уголок").FirstOrDefault();
                if (par4 != null)
                    par4.Set(0);
            }

            // Regenerated again so the bounding box read next includes the angle change.
            doc.Regenerate();

            bb = glav.get_BoundingBox(legend);
            if (ListDimensions.Count != 0)
            {
                // vertOff, in feet, is the clearance between the symbol's box and the moved
                // dimensions.
                double vertOff = 0.05905511811023622;
                // Dimensions whose line runs along X (direction X rounding to 1 or -1) go into
                // ListDimensionsVert; all others go into ListDimensionsHor.
                List<Dimension> ListDimensionsVert = ListDimensions.Where(x =>
                        Math.Abs(Math.Round(((Line)x.Curve).Direction.X)) == 1)
                    .ToList();
                List<Dimension> ListDimensionsHor = ListDimensions.Where(x =>
                        Math.Abs(Math.Round(((Line)x.Curve).Direction.X)) != 1)
                    .ToList();
                //выбираем последний размер для переноса вправо
                Dimension dimGor2 = ListDimensionsHor.LastOrDefault();

                // The last non-X dimension is taken out so the left-side loop below does not move
                // it; it is placed on the right instead.
                ListDimensionsHor.Remove(dimGor2);
                //проставляем размеры, параллельные горизонтали, за границами
                foreach (Dimension dimTemp in ListDimensionsVert)
                {
                    var curve = dimTemp.Curve as Line;
                    if (curve != null)
                    {
                        XYZ vertTemp = curve.Origin;
                        // X-direction dimensions keep their X and move to vertOff below the box.
                        XYZ vertNew = new XYZ(vertTemp.X, bb.Min.Y - vertOff, 0);
                        XYZ posSt = vertNew - vertTemp;
                        ElementTransformUtils.MoveElement(doc, dimTemp.Id, posSt);
                    }
                }

                //переносим выбранный размер за правую границу
                if (dimGor2 != null)
                {
                    var curve = dimGor2.Curve as Line;
                    if (curve != null)
                    {
                        XYZ vertTemp = curve.Origin;
                        // The chosen dimension keeps its Y and moves to vertOff right of the box.
                        XYZ vertNew = new XYZ(bb.Max.X + vertOff, vertTemp.Y, 0);
                        XYZ posSt = vertNew - vertTemp;
                        ElementTransformUtils.MoveElement(doc, dimGor2.Id, posSt);
                        vertTemp = curve.Origin;
                    }
                }

                //проставляем остальные размеры за левой границей
                foreach (Dimension dimTemp in ListDimensionsHor)
                {
                    if (dimTemp != null)
                    {
                        XYZ vertTemp = dimTemp.Origin;
                        // The remaining dimensions move to 5/152.4 ft left of the box, measured
                        // from the dimension's Origin rather than its curve origin.
                        XYZ vertNew = new XYZ(bb.Min.X - 5 / 152.4, vertTemp.Y, 0);
                        XYZ posSt = vertNew - vertTemp;
                        ElementTransformUtils.MoveElement(doc, dimTemp.Id, posSt);
                        vertTemp = dimTemp.Origin;
                    }
                }
            }

            doc.Regenerate();
        }

        /// <summary>
        /// Places one elevation mark per distinct elevation text sharing this image name, or
        /// removes the mark when elevations are off.
        /// </summary>
        public static void ProcessingWithElevations(Document doc, View legend, InfoAboutImageLintel infoAboutImageLintel)
        {
            // Only the first mark of family famElevation is used as the starting mark.
            FamilyInstance ugoElevation =
                new FilteredElementCollector(doc, legend.Id)
                    .OfCategory(BuiltInCategory.OST_DetailComponents).WhereElementIsNotElementType().ToList()
                    .Where(x => x is FamilyInstance && ((FamilyInstance)x).Symbol.FamilyName == famElevation)
                    .Select(x => (FamilyInstance)x).FirstOrDefault();
            if (ugoElevation != null)
            {
                if (!setElevations)
                {
                    doc.Delete(ugoElevation.Id);
                }
                else
                {
                    //создаём столько отметок, сколько уникальных отметок у перемычек с этим изображением
                    List<string> elevationLevelList = ListInfoAboutImageLintel
                        .Where(x => x.nameImage == infoAboutImageLintel.nameImage).Select(x => x.elevationLevel)
                        .Distinct().ToList();
                    //упорядочиваем для формирования отметок у перемычки
                    elevationLevelList.Sort(new NameComparer());
                    // The first text goes into the original mark; each further text goes into a
                    // copy of the previous mark, so marks stack upward. Three texts give the
                    // original plus copies at about +0.0525 and +0.105 ft.
                    for (int i = 0; i < elevationLevelList.Count; i++)
                    {
                        if (i == 0)
                        {
                            Parameter parTemp = ugoElevation.GetParameters("Text").FirstOrDefault();
                            if (parTemp != null) parTemp.Set(elevationLevelList[i]);
                            // For reinforcement images the first mark is moved next to the shape;
                            // for other images it keeps its place on the legend.
                            if (infoAboutImageLintel.ListInfoAboutReinforcementLintel != null)
                            {
                                FamilyInstance ugoResi = new FilteredElementCollector(doc, legend.Id)
                                    .OfCategory(BuiltInCategory.OST_DetailComponents)
                                    .WhereElementIsNotElementType().ToList()
                                    .Where(x => ((FamilyInstance)x).Symbol.FamilyName.Contains(famUgoReinforcementLintel))
                                    .Select(x => (FamilyInstance)x).FirstOrDefault();
                                // Without the shape the method returns at once, so no further
                                // marks are created.
                                if (ugoResi == null)
                                    return;
                                bool changeAngle = false;
                                Parameter parComboAngle = ugoResi.GetParameters("Уголок").FirstOrDefault();
                                // The angle is switched off before the box is read, so the box is
                                // taken without it, and switched back on afterwards.
                                if (parComboAngle != null && parComboAngle.AsInteger() == 1)
                                {
                                    parComboAngle.Set(0);
                                    changeAngle = true;
                                }

                                doc.Regenerate();
                                BoundingBoxXYZ bb = ugoResi.get_BoundingBox(legend);
                                // The mark goes to the box's minimum corner, shifted left by
                                // 15/152.4 ft.
                                XYZ bbPnt = bb.Min - new XYZ(15 / 152.4, 0, 0);
                                ((LocationPoint)ugoElevation.Location).Point = bbPnt;
                                if (changeAngle) parComboAngle.Set(1);
                            }
                        }
                        else
                        {
                            int k = 4;
                            int hCh = 4;
                            // The upward step between marks is 4 * 4 / 304.8, about 0.0525 ft.
                            double vertOff = k * hCh / 304.8;
                            // ugoElevation is reassigned to the copy, so the next copy is made
                            // from this one and lands a further step up.
                            ugoElevation = ElementTransformUtils
                                .CopyElement(doc, ugoElevation.Id, new XYZ(0, vertOff, 0))
                                .Select(x => (FamilyInstance)doc.GetElement(x)).FirstOrDefault();
                            Parameter parTemp = ugoElevation.GetParameters("Text").FirstOrDefault();
                            if (parTemp != null) parTemp.Set(elevationLevelList[i]);
                            Parameter parFromRevWe = ugoElevation.GetParameters("On").FirstOrDefault();
                            // Copies get "On" set to 0, while the first mark keeps its value.
                            if (parFromRevWe != null) parFromRevWe.Set(0);
                        }
                    }
                }
            }
        }
    }
}
