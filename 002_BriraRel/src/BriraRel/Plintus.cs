/*
 * Computes a skirting length for each Revit room and writes it into a room parameter. It sums the
 * room's boundary segments along non-curtain walls and other bounding elements, and can subtract
 * the widths of doors that open into the room in the same phase. Rooms are then grouped by a text
 * parameter, and each room gets the naturally sorted, comma-joined room numbers of its group.
 * Execute shows a level-choice form, and its OK handler reads three parameter names from config,
 * checks them on the first room and collects door data. It then runs MainWork inside one
 * transaction. The form, the parameter names and the door lists are kept in fields so that the
 * handler and MainWork share them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Torrefen;
using Color = System.Windows.Media.Color;
using PW = Autodesk.Revit.DB.ParameterValueProvider;
using System.Text.RegularExpressions;
using System.Collections;

namespace BriraRel
{
    /// <summary>
    /// Manual mode means the command opens its own Transaction in Ok_Click; without it, the
    /// Parameter.Set calls in MainWork could not modify the model.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Plintus : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        /// <summary>
        /// Its combo box, radio button and check boxes are read both in Ok_Click and inside
        /// MainWork while the dialog is still open.
        /// </summary>
        private PlintusFrm f1;
        private FrmArchSetting f2;
        private string level;
        /// <summary>
        /// The names of the three room parameters, read from config in Ok_Click: the grouping text,
        /// the target for the length, and the target for the joined room numbers.
        /// </summary>
        private string parameterNamePlintus;
        private string parameterLengthPlintus;
        private string parameterRoomsPlintus;
        /// <summary>
        /// Filled in Ok_Click just before GetdoorInfo, which iterates it, so the two calls must
        /// stay in that order.
        /// </summary>
        IList<Element> Doors;
        /// <summary>
        /// One record per door per phase in which the door is New or Existing, built once and
        /// reused for every MainWork call.
        /// </summary>
        List<DoorInfo> ListdoorInfos;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;



            var pluginName = "BriraRel";
            //проверка лицензии. ФункциональныйБлок
            int LicenseStatus = LicWorker.IsLicValid(pluginName);
            // Status values -1, 1, 2 and 3 let the command continue; any other value shows the
            // activation form and ends with Failed.
            if (Math.Abs(LicenseStatus) != 1 && LicenseStatus != 2 && LicenseStatus != 3)
            {
                FActivateN frm = new FActivateN(pluginName);
                frm.ShowDialog();
                frm.Dispose();
                return Result.Failed;
            }

            //проверка лицензии. ФункциональныйБлок окончание

            //мониторинг запуска плагина. ФункциональныйБлок
            var _statPlugin = new ElriBex.StatPlugin();
            // Saves one launch record with today's date and a count of 1.
            _statPlugin.dat = DateTime.Now.Date;
            _statPlugin.cnt = 1;
            _statPlugin.pluginname = "2.Архитектура: Плинтусы";
            ElriBex.DBStat.SaveStatPlugin(_statPlugin);

            // Level names fill the combo box, and Ok_Click later finds the chosen level again by
            // this same name.
            var elems = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels)
                .WhereElementIsNotElementType().ToElements();
            var Levels = elems
                .Select(x => x.Name)
                .ToList();
            f1 = new PlintusFrm(Levels);
            // The handler is attached before ShowDialog, so all the work runs inside the modal
            // dialog; Execute returns Succeeded whether or not OK was pressed.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // A level must be selected even when the all-levels option is chosen, because this
            // check comes before that branch.
            if (f1.cmb1.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Уровень не выбран"));

            }
            else
            {
                GARDELIX.Config conf = new GARDELIX.Config("");




                // An empty default marks a setting that has not been configured.
                parameterNamePlintus = conf.Read("FrmSettingFinishingtb3cbx1", "");
                parameterLengthPlintus = conf.Read("FrmSettingFinishingtb3cbx2", "");
                parameterRoomsPlintus = conf.Read("FrmSettingFinishingtb3cbx3", "");


                // If any name is missing, the settings form opens on the page holding these
                // fields, and no calculation runs on this click.
                if (parameterNamePlintus == "" || parameterLengthPlintus == "" || parameterRoomsPlintus == "")
                {

                    f2 = new FrmArchSetting(doc, "") { };
                    f2.tabControl1.SelectTab("tabPage3");
                    f2.ShowDialog();
                }
                else
                {
                    List<Element> rooms = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms)
                       .ToElements().ToList();
                    // The count check keeps firstRoom from being null below.
                    if (rooms.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("В модели нет помещений!"));
                        return;
                    }
                    //параметры помещений
                    Element firstRoom = rooms.FirstOrDefault();
                    // The configured names are looked up on the first room only; each one that is
                    // missing stops the run with a message naming it.
                    Parameter ParameterLengthPlintus =
                        firstRoom.GetParameters(parameterLengthPlintus).FirstOrDefault();
                    if (ParameterLengthPlintus == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Отсутствует параметр помещений ") +
                                             parameterLengthPlintus);
                        return;
                    }

                    Parameter ParameterNamePlintus = firstRoom.GetParameters(parameterNamePlintus).FirstOrDefault();
                    if (ParameterNamePlintus == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Отсутствует параметр помещений ") +
                                             parameterNamePlintus);
                        return;
                    }

                    Parameter ParameterRoomPlintus = firstRoom.GetParameters(parameterRoomsPlintus).FirstOrDefault();
                    if (ParameterRoomPlintus == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Отсутствует параметр помещений ") +
                                             parameterRoomsPlintus);
                        return;
                    }

                    Doors = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Doors).WhereElementIsNotElementType().ToElements();
                    ListdoorInfos = GetdoorInfo(doc);

                    //транзакция
                    using (Transaction trans = new Transaction(doc))
                    {
                        // One transaction covers every level, so all writes are committed together
                        // at the end.
                        trans.Start("BriraRel" + TR.GT(" Расчет длины плинтусов"));


                        //Если выбран чекбокс для расчета всех этажей
                        if (f1.rbtAllLevels.Checked == true)
                        {
                            //Если выбран чекбокс для раздельного расчета по этажам
                            if (f1.chbxSborByLevel.Checked == true)
                            {
                                // MainWork runs once per level, so room-number grouping stays
                                // within a level: two rooms with the same text on levels 1 and 2
                                // each receive only their own number.
                                var Levels = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels)
                                .WhereElementIsNotElementType().ToElements().ToList();
                                foreach (var Level in Levels)
                                {
                                    var roomsbylevel = rooms.Where(x => x.LevelId == Level.Id).Select(x => (Room)x).ToList();

                                    MainWork(roomsbylevel);

                                }
                            }
                            //Если не выбран чекбокс для раздельного расчета по этажам - rbtallLevels
                            else
                            {

                                // All rooms go through a single call here, so the grouping spans
                                // levels.
                                List<Room> RoomsWork = rooms.Select(x => (Room)x).ToList();

                                MainWork(RoomsWork);
                            }



                        }
                        //Если не выбран чекбокс для расчета всех этажей 
                        else
                        {
                            List<Element> Levels = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels)
                                .WhereElementIsNotElementType().ToElements().ToList();

                            // The chosen level is matched by name; if several levels share that
                            // name, the first one found is used.
                            var selectlevel = Levels.Where(x => x.Name == f1.cmb1.SelectedItem.ToString()).Select(x => x).FirstOrDefault();

                            var roomsbylevel = rooms.Where(x => x.LevelId == selectlevel.Id).Select(x => (Room)x)
                                .ToList();


                            MainWork(roomsbylevel);



                        }




                        trans.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// Measures each room, writes the length, then groups the rooms by text and writes the
        /// joined room numbers, showing progress as it goes.
        /// </summary>
        void MainWork(List<Room> RoomsWork)
        {
            // These two lists run in parallel: roomnames[i] is the text of tmpdict[i], and both
            // are added in the same step so their indexes match when rpdict is built.
            var tmpdict = new List<Room>();
            var roomnames = new List<string>();

            Element WallPlintus = null;
            // The progress form counts from 0 to the number of rooms; it is shown without blocking
            // and moves forward once per measured room.
            FrmPB frmPb = new FrmPB(0, RoomsWork.Count);
            frmPb.Text = TR.GT("Подсчет плинтуса");
            int i = 0;

            frmPb.Show();

            foreach (var r in RoomsWork)
            {
                // Rooms whose text is null are still measured but left out of the grouping.
                string parName = r.GetParameters(parameterNamePlintus).FirstOrDefault().AsString();

                if (parName != null)
                {
                    roomnames.Add(parName);
                    tmpdict.Add(r);
                }


                // With this option on, a room whose text is null or empty gets 0 and skips
                // measuring and door subtraction. A room with empty but non-null text was already
                // added to the grouping lists above.
                if (f1.chbxZeroForRoomsWithoutPlintus.Checked == true)

                {
                    if (parName == null || string.IsNullOrEmpty(parName))
                    {
                        r.LookupParameter(parameterLengthPlintus).Set(0.0);
                        continue;
                    }

                }

                // The room's phase, used to pick only door records from the same phase.
                Element faza = doc.GetElement(r.get_Parameter(BuiltInParameter.ROOM_PHASE).AsElementId());



                double plintusLength = 0;
                double doorsLength = 0;
                // The outer list holds one loop per boundary (the outer edge and any holes), and
                // the inner list holds that loop's segments; every counted segment adds its curve
                // length in Revit internal units (feet).
                IList<IList<BoundarySegment>> wallBoundaries =
                    r.GetBoundarySegments(new SpatialElementBoundaryOptions());
                foreach (IList<BoundarySegment> wallBoundary in wallBoundaries)
                {
                    foreach (BoundarySegment boundarySegment in wallBoundary)
                    {
                        // Segments with element id -1, Revit's invalid id, have no bounding
                        // element and are skipped.
                        if (boundarySegment.ElementId != new ElementId(-1))
                        {
                            if (boundarySegment != null && boundarySegment.ElementId != null)
                            {
                                WallPlintus = doc.GetElement(boundarySegment.ElementId);

                                var cat = WallPlintus.Category;
                                // Segments whose element category id is -2000066 are not counted.
                                // In the wall category, only Wall instances whose type is not
                                // Curtain count. Elements of any other category count in full; for
                                // example, a 4 by 3 room bounded by four basic walls gives 14.
                                if (cat.Id != new ElementId(-2000066))
                                {
                                    if (cat.Id == new ElementId(-2000011) /* BuiltInCategory.OST_Walls)*/)
                                    {
                                        if (WallPlintus is Wall)
                                        {
                                            var wp = WallPlintus as Wall;
                                            if (wp.WallType.Kind != WallKind.Curtain)
                                                plintusLength += boundarySegment.GetCurve().Length;
                                        }
                                    }
                                    else
                                        plintusLength += boundarySegment.GetCurve().Length;
                                }
                            }
                        }
                    }


                }


                // Each DoorInfo whose from or to room is this room, in the room's phase, subtracts
                // its width once. A door between two rooms therefore reduces both rooms, e.g. 14
                // minus one 3-wide door gives 11.
                if (f1.chbxShirinaDoors.Checked == true)
                {
                    var roomtt = r;

                    var doorsbyroomandphase = ListdoorInfos
                        .Where(x => (((x.inRoom != null && x.inRoom.Id == roomtt.Id) ||
                                    (x.outRoom != null && x.outRoom.Id == roomtt.Id)) && faza.Id == x.faza.Id)).Select(x => x)
                        .ToList();



                    foreach (var dorpare in doorsbyroomandphase)
                    {
                        if (dorpare != null)
                            doorsLength += dorpare.shirins;
                    }
                }


                // The difference is written as is, so it is negative when door widths exceed the
                // counted boundary length.
                r.LookupParameter(parameterLengthPlintus).Set(plintusLength - doorsLength);




                i = i + 1;
                frmPb.progressBar1.Value = i;
            }


            // Groups rooms by text; in each group the room numbers are sorted and joined with
            // commas, and that string is written into every room of the group, e.g. numbers 10, 2
            // and 1a give "1a,2,10".
            Dictionary<String, List<Element>> rpdict = new Dictionary<String, List<Element>>();

            for (int i1 = 0; i1 < roomnames.Count; i1++)
            {
                if (!rpdict.ContainsKey(roomnames[i1]))
                    rpdict.Add(roomnames[i1], new List<Element>() { tmpdict[i1] });
                else
                    rpdict[roomnames[i1]].Add(tmpdict[i1]);
            }

            foreach (var rp in rpdict)
            {
                List<string> roomParameter = new List<string>();
                string str_key = rp.Key;
                List<Element> lst_room = rp.Value;

                foreach (var item in lst_room)
                {
                    roomParameter.Add(item.get_Parameter(BuiltInParameter.ROOM_NUMBER).AsString());
                }

                roomParameter.Sort(new RoomPlintusComparer());

                string rName = string.Join(",", roomParameter);

                foreach (var item in lst_room)
                {
                    item.LookupParameter(parameterRoomsPlintus).Set(rName);
                }



            }



            // Closed only after every length and room-number string has been written.
            frmPb.Close();
        }


        /// <summary>
        /// Получение информации о дверях
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Возвращает список дверей</returns>
        public List<DoorInfo> GetdoorInfo(Document doc)
        {

            // Each door is checked in every phase of the document. A door that is New or Existing
            // in several phases yields one record per phase, and MainWork keeps only the record
            // whose phase matches the room.
            List<Phase> allphases = GetAllPhases(doc);

            List<DoorInfo> ListDooInfo = new List<DoorInfo>();

            foreach (var door in Doors)
            {
                double width = 0;
                // Door rooms and width are read through FamilyInstance, since from and to rooms
                // per phase come from that type.
                FamilyInstance eldoor = door as FamilyInstance;

                foreach (var phase in allphases)
                {
                    ElementOnPhaseStatus ph = door.GetPhaseStatus(phase.Id);
                    if (ph == ElementOnPhaseStatus.New || ph == ElementOnPhaseStatus.Existing)
                    {
                        Room fromRoom = eldoor.get_FromRoom(phase);
                        Room toRoom = eldoor.get_ToRoom(phase);

                        ElementId frRoomID = new ElementId(0);
                        ElementId toRoomID = new ElementId(0);

                        if (fromRoom != null)
                            frRoomID = fromRoom.Id;
                        if (toRoom != null)
                            toRoomID = toRoom.Id;



                        // The width is searched on the instance under "Ширина", then "Примерная
                        // ширина", then on the type under the same two names (each passed through
                        // TR.GT); if none is found, the width stays 0.
                        Parameter width1 = null;
                        if (width1 == null)
                            width1 = eldoor.GetParameters(TR.GT("Ширина")).FirstOrDefault();
                        if (width1 == null)
                            width1 = eldoor.GetParameters(TR.GT("Примерная ширина")).FirstOrDefault();
                        if (width1 == null)
                            width1 = eldoor.Symbol.GetParameters(TR.GT("Ширина")).FirstOrDefault();
                        if (width1 == null)
                            width1 = eldoor.Symbol.GetParameters(TR.GT("Примерная ширина")).FirstOrDefault();

                        if (width1 != null)
                            width = width1.AsDouble();


                        // Doors with no room on either side in this phase are not recorded.
                        if (fromRoom != null || toRoom != null)
                            ListDooInfo.Add(
                                new DoorInfo(door, fromRoom,
                                       toRoom, width, phase));

                    }
                }
            }

            return ListDooInfo;
        }

        /// <summary>
        /// Получить все фазы
        /// </summary>
        /// <param name="doc">документ</param>
        /// <returns>возвращает список фаз</returns>
        public static List<Phase> GetAllPhases(Document doc)
        {
            // Collects every Phase element in the order the collector returns them.
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            collector.OfClass(typeof(Phase));
            List<Phase> allphases = collector.Cast<Phase>().ToList();
            return allphases;
        }

    }

    /// <summary>
    /// Natural-order string comparer for room numbers, so digit runs compare as numbers and "2"
    /// sorts before "10".
    /// </summary>
    public class RoomPlintusComparer : IComparer<string>
    {
        /// <summary>
        /// Caches the split parts of each string already compared, so repeated sorting does not
        /// split the same string again.
        /// </summary>
        private Dictionary<string, string[]> table;
        public RoomPlintusComparer()
        {
            table = new Dictionary<string, string[]>();
        }

        /// <summary>
        /// Clears and releases the cache; the class declares only IComparer&lt;string&gt;, so this
        /// runs only when called directly.
        /// </summary>
        public void Dispose()
        {
            table.Clear();
            table = null;
        }

        public int Compare(string x, string y)
        {
            if (x == y)
                return 0;

            string[] xx, yy;

            if (!table.TryGetValue(x, out xx))
            {
                // Spaces are removed first, so "1 a" and "1a" compare equal. The capturing group
                // keeps each digit run as its own item, e.g. "A12b" splits into "A", "12", "b".
                xx = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                table.Add(x, xx);
            }
            if (!table.TryGetValue(y, out yy))
            {
                yy = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                table.Add(y, yy);
            }




            int returnVal;

            // The first pair of parts that differ decides the order.
            for (var i = 0; i < xx.Length && i < yy.Length; i++)
            {
                if (xx[i] != yy[i])
                {
                    returnVal = PartCompare(xx[i], yy[i]);
                    return returnVal;
                }
            }
            // If all shared parts match, the string with more parts sorts first: "A" splits into
            // one part and "A1" into three, so "A1" comes before "A".
            if (yy.Length > xx.Length)
            {
                returnVal = 1;
            }
            else if (xx.Length > yy.Length)
            {
                returnVal = -1;
            }
            else
            {
                returnVal = 0;
            }
            return returnVal;
        }

        private static int PartCompare(string left, string right)
        {
            int x, y;
            // Numeric comparison is used only when both parts parse as int; a part that is not a
            // number, or a digit run too long for int, falls back to ordinary string CompareTo.
            if (!int.TryParse(left, out x))
                return left.CompareTo(right);

            if (!int.TryParse(right, out y))
                return left.CompareTo(right);

            return x.CompareTo(y);
        }
    }

    /// <summary>
    /// Door data for one phase: the from room is stored as inRoom, the to room as outRoom, with the
    /// width read in GetdoorInfo (0 when not found) and the phase.
    /// </summary>
    public class DoorInfo
    {
        public Element door { get; set; }
        public Room inRoom { get; set; }
        public Room outRoom { get; set; }
        public double shirins { get; set; }
        public Phase faza { get; set; }
        public DoorInfo(Element door, Room inRoom, Room outRoom, double shirins, Phase faza)
        {
            this.door = door;
            this.inRoom = inRoom;
            this.outRoom = outRoom;
            this.shirins = shirins;
            this.faza = faza;
        }


    }


}
