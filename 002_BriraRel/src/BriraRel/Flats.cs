/*
 * Revit command that groups rooms into flats by a flat-number parameter and writes rounded areas,
 * coefficient-weighted areas and per-flat totals back into room parameters. Execute checks the
 * licence, logs a usage record, shows FlatsFrm with the sorted level names and hooks Ok_Click to
 * its OK button, so all work runs inside that handler while the modal form is open. Ok_Click fills
 * the shared fields (rounding mode, five coefficients, eight parameter names) and only then calls
 * MainWork inside one transaction, because MainWork reads those fields. Areas go from Revit's
 * square feet to square metres, are rounded with BSMath.Round, and are converted back to square
 * feet before every Set.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Forms = System.Windows.Forms;
using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Architecture;

#endregion

namespace BriraRel
{
    [Transaction(TransactionMode.Manual)]
    public class Flats : IExternalCommand
    {
        /// <summary>
        /// Set in Execute; Ok_Click and MainWork use the document and the form, so Execute must run
        /// first.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        FlatsFrm f1;
        FrmArchSetting f2;
        /// <summary>
        /// Names of the room parameters to read or write, loaded from config in Ok_Click; each must
        /// be non-empty before MainWork runs.
        /// </summary>
        string parameterRoomNumber;
        string parameterRoundArea;
        string parameterRoundCoeffArea;
        string parameterTypeRoom;
        string parameterLiveRoomArea;
        string parameterFlatArea;
        string parameterTotalArea;
        string parameterCountLiveRoom;
        /// <summary>
        /// True rounds to two decimals; false rounds to one, when the rbtDesyat button is checked.
        /// </summary>
        bool stoOkrug;
        /// <summary>
        /// Multipliers per room type (1 uses coeffLife, 2 coeffNotLife, 3 coeffLodgiya, 4
        /// coeffBalkon, 5 coeffTerrasa); any text that fails to parse becomes 0.
        /// </summary>
        double coeffLife;
        double coeffNotLife;
        double coeffBalkon;
        double coeffLodgiya;
        double coeffTerrasa;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            //Подсчет Статистики
            string pluginName = "BriraRel";
            // Only results 1, -1, 2 and 3 let the command continue; any other value shows the
            // activation dialog and ends the command as Failed.
            int e = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(e) != 1 && e != 2 && e != 3)
            {
                //Применяем кэдовский механизм блокировки запуска:
                Torrefen.FActivateN fActivateN = new Torrefen.FActivateN(pluginName);
                fActivateN.ShowDialog();
                fActivateN.Dispose();
                return Result.Failed;
            }
            // Logs one run under this command's display name with today's date before any model
            // work.
            ElriBex.StatPlugin st = new ElriBex.StatPlugin();
            st.dat = DateTime.Now.Date;
            st.cnt = 1;
            st.pluginname = "2.Архитектура: Квартирография";
            ElriBex.DBStat.SaveStatPlugin(st);
            // Level names are sorted as text for the level list in the form; Ok_Click later finds
            // the chosen level again by matching this name.
            IList<Element> AllLevel = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().ToElements();
            List<string> stages = AllLevel.Select(x => x.Name).ToList();
            stages.Sort();
            f1 = new FlatsFrm(stages, doc);
            // The handler is attached before ShowDialog, so pressing OK runs the calculation while
            // the dialog is still open; Execute returns Succeeded whatever the handler did.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            stoOkrug = true;
            if (f1.rbtDesyat.Checked) { stoOkrug = false; }

            string numberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Either '.' or ',' is first replaced by the current culture's separator, so "0,5" and
            // "0.5" both give 0.5; if TryParse fails the result is 0 and that 0 becomes the
            // coefficient.
            double.TryParse(Regex.Replace(f1.tbxCoeffLife.Text, "[.,]", numberDecimalSeparator), out double result);
            coeffLife = double.Parse(Regex.Replace(result.ToString(), "[.,]", numberDecimalSeparator));
            double.TryParse(Regex.Replace(f1.tbxCoeffNotLife.Text, "[.,]", numberDecimalSeparator), out double result2);
            coeffNotLife = double.Parse(Regex.Replace(result2.ToString(), "[.,]", numberDecimalSeparator));
            double.TryParse(Regex.Replace(f1.tbxBalkon.Text, "[.,]", numberDecimalSeparator), out double result3);
            coeffBalkon = double.Parse(Regex.Replace(result3.ToString(), "[.,]", numberDecimalSeparator));
            double.TryParse(Regex.Replace(f1.tbxLodgiya.Text, "[.,]", numberDecimalSeparator), out double result4);
            coeffLodgiya = double.Parse(Regex.Replace(result4.ToString(), "[.,]", numberDecimalSeparator));
            double.TryParse(Regex.Replace(f1.tbxTerrasa.Text, "[.,]", numberDecimalSeparator), out double result5);
            coeffTerrasa = double.Parse(Regex.Replace(result5.ToString(), "[.,]", numberDecimalSeparator));
            // The eight parameter names come from the settings keys; if any one is empty, no
            // calculation runs and the settings form opens on tabPage4 so they can be filled.
            GARDELIX.Config config = new GARDELIX.Config("");
            //уже вводим парамтры
            parameterRoomNumber = config.Read("FrmSettingtb4cbx1", "");
            parameterRoundArea = config.Read("FrmSettingtb4cbx2", "");
            parameterRoundCoeffArea = config.Read("FrmSettingtb4cbx3", "");
            parameterTypeRoom = config.Read("FrmSettingtb4cbx4", "");
            parameterLiveRoomArea = config.Read("FrmSettingtb4cbx5", "");
            parameterFlatArea = config.Read("FrmSettingtb4cbx6", "");
            parameterTotalArea = config.Read("FrmSettingtb4cbx7", "");
            parameterCountLiveRoom = config.Read("FrmSettingtb4cbx8", "");
            if (parameterRoomNumber == "" || parameterRoundArea == "" || parameterRoundCoeffArea == "" || parameterTypeRoom == "" || parameterLiveRoomArea == "" || parameterFlatArea == "" || parameterTotalArea == "" || parameterCountLiveRoom == "")
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Найстройте параметры в настройках!"));
                f2 = new FrmArchSetting(doc, "");
                f2.tabControl1.SelectTab("tabPage4");
                f2.ShowDialog();
            }
            else
            {
                // All parameter writes for every level share this one transaction and are
                // committed together at the end.
                using (Transaction trans = new Transaction(doc))
                {
                    trans.Start("BriraRel" + TR.GT(" Расчет квартирографии"));

                    // If no level is chosen the handler returns here without reaching Commit.
                    if (AllChecks.CheckNull(f1.cmb1.SelectedItem, TR.GT("Уровень не выбран!")))
                        return;

                    string selectedItem = f1.cmb1.SelectedItem as string;
                    Element level = null;

                    IList<Element> levels = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().ToElements();

                    IList<Element> allRooms = new FilteredElementCollector(doc)
                          .OfCategory(BuiltInCategory.OST_Rooms)
                          .WhereElementIsNotElementType()
                          .ToElements();

                    //-----------------Работа с помещениями    
                    if (f1.chbxTwoLevelFlats.Checked)
                    {
                        // Two-level flats are processed in one pass over all rooms with no level
                        // filter, so rooms of one flat on different levels fall into the same
                        // group.
                        MainWork(allRooms, null);
                    }
                    else
                    {
                        // All-levels mode runs MainWork once per level; each call scans all rooms
                        // but only groups the ones on that level, so a flat is totalled per level.
                        if (f1.rbtAllLevels.Checked)
                        {
                            foreach (Element lv in levels)
                                MainWork(allRooms, lv);
                        }
                        else
                        {
                            foreach (Element lv in levels)
                            {
                                // Matches the chosen name against the level's name text; if none
                                // matches, level stays null and MainWork runs with no level
                                // filter.
                                if (lv.get_Parameter(BuiltInParameter.DATUM_TEXT).AsString() == selectedItem)
                                {
                                    level = lv;
                                    break;
                                }
                            }
                            MainWork(allRooms, level);
                        }
                    }

                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Walks all rooms, writes each room's rounded area, groups qualifying rooms by flat
        /// number, then per flat sums weighted areas by room type and writes the totals to every
        /// room of that flat. selectlevel limits grouping to one level; null means no level filter.
        /// </summary>
        private void MainWork(IList<Element> AllRooms, Element selectlevel)
        {
            // roomList and flatsNumberList are filled together, so index i of one always belongs
            // to index i of the other.
            List<Element> roomList = new List<Element>();
            List<string> flatsNumberList = new List<string>();

            // обходим все помещения в выбранном уровне, выделяем помещения требуемого типа
            foreach (Element curRoom in AllRooms)
            {
                // A single room missing the rounded-area parameter ends the whole call, so nothing
                // is grouped or totalled for this level.
                if (curRoom.LookupParameter(parameterRoundArea) == null)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("У помещения отсутствует параметр") + parameterRoundArea);
                    return;
                }

                string numberFlat = curRoom.GetParameters(parameterRoomNumber).FirstOrDefault().AsString();
                // ROOM_AREA is in square feet; multiplying by 304.8² and dividing by 10⁶ gives
                // square metres, e.g. 10.7639 sq ft becomes 1.000 m² after rounding to three
                // places.
                double areaRoom = BSMath.Round(curRoom.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000, 3);
                // With the section option the value of the chosen room parameter is appended, e.g.
                // flat "12" in section "A" becomes "12_A", so equal flat numbers in different
                // sections are totalled apart.
                if (f1.chbxrbtSection.Checked)
                {
                    if (curRoom.GetParameters(f1.cbxParametersRooms.Text).Count != 0)
                    {
                        string valueParametr = curRoom.GetParameters(f1.cbxParametersRooms.Text).First().AsString();
                        numberFlat = numberFlat + "_" + valueParametr;
                    }
                }
                // Level mode: only numbered rooms on the given level are grouped; their rounded
                // area in m² is turned back into square feet by ×10⁶/92903.04 before it is stored.
                if (selectlevel != null && curRoom.LevelId == selectlevel.Id && numberFlat != null && f1.chbxTwoLevelFlats.Checked == false) //проверяем случай если двухуровневая квартира и это первый уровень
                {
                    roomList.Add(curRoom);
                    flatsNumberList.Add(numberFlat);
                    // Two decimals: 1.234 m² is stored as 1.23 m² in square feet; one decimal
                    // stores 1.2 m².
                    if (stoOkrug)
                        curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 2) * 1000000 / 92903.04);
                    else
                        curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 1) * 1000000 / 92903.04);
                }
                else if (numberFlat != null && f1.chbxTwoLevelFlats.Checked == true)
                {
                    roomList.Add(curRoom);
                    flatsNumberList.Add(numberFlat);
                    if (stoOkrug)
                        curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 2) * 1000000 / 92903.04);
                    else
                        curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 1) * 1000000 / 92903.04);
                }
                else
                {
                    // Rooms not grouped get their rounded area in both the area and
                    // coefficient-area parameters, as if the coefficient were 1; in level mode
                    // only rooms on that level are touched.
                    if ((selectlevel != null && curRoom.LevelId == selectlevel.Id) || selectlevel == null)
                    {
                        if (stoOkrug)
                        {
                            curRoom.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(areaRoom, 2) * 1000000 / 92903.04);
                            curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            curRoom.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(areaRoom, 1) * 1000000 / 92903.04);
                            curRoom.LookupParameter(parameterRoundArea).Set(BSMath.Round(areaRoom, 1) * 1000000 / 92903.04);
                        }
                    }
                }
            }

            //группируем помещения по номерам квартир
            Dictionary<string, List<Element>> dictionaryFlatNumberRooms = new Dictionary<string, List<Element>>();
            // Builds one list of rooms per flat number; the first sighting of a number creates the
            // list, later ones append to it.
            for (int i = 0; i < flatsNumberList.Count; i++)
            {
                if (!dictionaryFlatNumberRooms.ContainsKey(flatsNumberList[i]))
                    dictionaryFlatNumberRooms.Add(flatsNumberList[i], new List<Element> { roomList[i] });
                else
                    dictionaryFlatNumberRooms[flatsNumberList[i]].Add(roomList[i]);
            }

            foreach (KeyValuePair<string, List<Element>> onFlatNumber in dictionaryFlatNumberRooms)
            {
                string flatnumber = onFlatNumber.Key;
                List<Element> roomListInFlat = onFlatNumber.Value;

                // Per-flat counters: live-room count and sum cover type 1 only, flatSum covers
                // types 1 and 2, totalSum covers types 1 to 5.
                int totalLifeRooms = 0;
                double liveRoomSum = 0.0;
                double flatSum = 0.0;
                double totalSum = 0.0;

                // обрабатываем помещения - суммируем
                foreach (Element curRoomElement in roomListInFlat)
                {
                    // Types other than 1 to 5 add to no sum and get no coefficient area here; the
                    // grouping pass already wrote their rounded area.
                    int roomType = curRoomElement.GetParameters(parameterTypeRoom).FirstOrDefault().AsInteger();
                    double roomArea = BSMath.Round(curRoomElement.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000, 3);
                    if (roomType == 1)
                    {
                        totalLifeRooms++;
                        if (stoOkrug)
                        {
                            double liveRoomArea = BSMath.Round(roomArea, 2);
                            // Each room's weighted area is rounded before it is added, so totals
                            // are sums of rounded values: 12.34 m² × 0.9 = 11.106 adds 11.11.
                            liveRoomSum += BSMath.Round(liveRoomArea * coeffLife, 2);
                            totalSum += BSMath.Round(liveRoomArea * coeffLife, 2);
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(liveRoomArea * coeffLife, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            double liveRoomArea = BSMath.Round(roomArea, 1);
                            liveRoomSum += BSMath.Round(liveRoomArea * coeffLife, 1);
                            totalSum += BSMath.Round(liveRoomArea * coeffLife, 1);
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(liveRoomArea * coeffLife, 1) * 1000000 / 92903.04);
                        }
                    }
                    // Balconies, loggias and terraces (types 4, 3, 5) are left out of flatSum but
                    // still go into totalSum below.
                    if (roomType != 3 && roomType != 4 && roomType != 5)
                    {
                        if (stoOkrug)
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 2);
                            if (roomType == 1)
                                flatSum += BSMath.Round(roundRoomArea * coeffLife, 2);
                            if (roomType == 2)
                                flatSum += BSMath.Round(roundRoomArea * coeffNotLife, 2);
                        }
                        else
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 1);
                            if (roomType == 1)
                                flatSum += BSMath.Round(roundRoomArea * coeffLife, 1);
                            if (roomType == 2)
                                flatSum += BSMath.Round(roundRoomArea * coeffNotLife, 1);
                        }
                    }
                    // Type 2 adds to totalSum here; its flatSum share was added in the block
                    // above.
                    if (roomType == 2)
                    {
                        if (stoOkrug)
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 2);
                            totalSum += BSMath.Round(roundRoomArea * coeffNotLife, 2);
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffNotLife, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 1);
                            totalSum += BSMath.Round(roundRoomArea * coeffNotLife, 1);
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffNotLife, 1) * 1000000 / 92903.04);
                        }
                    }
                    // Type 4 uses the coeffBalkon multiplier; e.g. 5.00 m² × 0.3 adds 1.50 m² to
                    // totalSum.
                    if (roomType == 4)
                    {
                        if (stoOkrug)
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 2);
                            double balArea = BSMath.Round(roundRoomArea * coeffBalkon, 2);
                            totalSum += balArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffBalkon, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 1);
                            double balArea = BSMath.Round(roundRoomArea * coeffBalkon, 1);
                            totalSum += balArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffBalkon, 1) * 1000000 / 92903.04);
                        }
                    }
                    // Type 3 uses the coeffLodgiya multiplier and only adds to totalSum.
                    if (roomType == 3)
                    {
                        if (stoOkrug)
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 2);
                            double logArea = BSMath.Round(roundRoomArea * coeffLodgiya, 2);
                            totalSum += logArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffLodgiya, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 1);
                            double logArea = BSMath.Round(roundRoomArea * coeffLodgiya, 1);
                            totalSum += logArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffLodgiya, 1) * 1000000 / 92903.04);
                        }
                    }
                    // Type 5 uses the coeffTerrasa multiplier and only adds to totalSum.
                    if (roomType == 5)
                    {
                        if (stoOkrug)
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 2);
                            double terArea = BSMath.Round(roundRoomArea * coeffTerrasa, 2);
                            totalSum += terArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffTerrasa, 2) * 1000000 / 92903.04);
                        }
                        else
                        {
                            double roundRoomArea = BSMath.Round(roomArea, 1);
                            double terArea = BSMath.Round(roundRoomArea * coeffTerrasa, 1);
                            totalSum += terArea;
                            curRoomElement.LookupParameter(parameterRoundCoeffArea).Set(BSMath.Round(roundRoomArea * coeffTerrasa, 1) * 1000000 / 92903.04);
                        }
                    }
                }
                // заполняем параметры
                foreach (Element curRoomElement in roomListInFlat)
                {
                    curRoomElement.LookupParameter(parameterCountLiveRoom).Set(totalLifeRooms);
                    curRoomElement.LookupParameter(parameterLiveRoomArea).Set(liveRoomSum * 1000000 / 92903.04);
                    curRoomElement.LookupParameter(parameterFlatArea).Set(flatSum * 1000000 / 92903.04);
                    curRoomElement.LookupParameter(parameterTotalArea).Set(totalSum * 1000000 / 92903.04);
                }
            }
        }
    }

    public static class BSMath
    {
        /// <summary>
        /// Rounds half away from zero: for -1.25 with one digit, |−1.25|×10 + 0.5 = 13, floored to
        /// 13, giving −1.3; Math.Sign restores the sign and gives 0 for 0.
        /// </summary>
        public static double Round(double value, int digits)
        {
            double vt = Math.Pow(10, digits);
            double vrt = Math.Floor(Math.Abs(value) * vt + 0.5);
            return (Math.Sign(value)) * vrt / vt;
        }
    }
}
