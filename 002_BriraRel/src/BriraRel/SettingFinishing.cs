/*
 * Stores named sets of finishing options from the FrmCreateFinishing form in one XML file under
 * the user's application data folder, and puts a chosen set back into the form. CreateSetFinishing
 * takes a snapshot of the form's grids and controls. AddNewSetXML adds that snapshot to a
 * SetFinishingXML list, and SaveXML rewrites the whole file. SelectSet reads the file and hands
 * the matching set to SetFinishingInForm, while FillComboboxSetsChecks lists the set names. No
 * list is cached: each operation reads the file again through the shared static path, so the file
 * is the only shared state. The file also holds plain data holders for schedule column options,
 * parameter-name settings and a room paired with the link and document it came from.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BriraRel
{
    /// <summary>
    /// Holds the options for one schedule column: a parameter name, a hide flag, a width-like
    /// number, a title and an ordering keyword, all kept as given.
    /// </summary>
    public class SettingSchedule
    {
        public string namePar { get; set; }
        public bool hide { get; set; }
        public double wight { get; set; }
        public string nameTitle { get; set; }
        public string typeOrder { get; set; } 
    
        public SettingSchedule(string namePar, bool hide, double wight, string nameTitle, string typeOrder)
        {
            this.namePar = namePar;
            this.hide = hide;
            this.wight = wight;
            this.nameTitle = nameTitle;
            this.typeOrder = typeOrder;
        }
    }

    /// <summary>
    /// Plain property bag: strings hold parameter or type names to read and write, and the bool
    /// flags turn the walls, floors, ceilings, columns, skirting and "clear"/"not clear" variants
    /// on or off.
    /// </summary>
    public class Setting
    {

        public string parType { get; set; }
        public string parWallTypeValue { get; set; }
        public string parFloorTypeValue { get; set; }
        public string parCeilingTypeValue { get; set; }

        public string parWallParamForValue { get; set; }
        public string parFloorParamForValue { get; set; }
        public string parCeilingParamForValue { get; set; }
        public string parNumberOrNameRoom { get; set; }
        public string parameterNamePlintus { get; set; }
        public string parameterLengthPlintus { get; set; }
        public string parameterRoomsPlintus { get; set; }
        public bool withPlintus { get; set; }
        public string parameterSpisokRooms { get; set; }
        public string parameterDescriptionFinishing { get; set; }
        public string parameterDescriptionFinishingClear { get; set; }
        public string parameterDescriptionFinishingNotClear { get; set; }        
        public bool withWalls { get; set; }
        public bool separateWalls { get; set; }
        public string parameterAreaWalls { get; set; }
        public string parameterDescriptionWalls { get; set; }
        public string parameterAreaWallsClear { get; set; }
        public string parameterDescriptionWallsClear { get; set; }
        public string parameterAreaWallsNotClear { get; set; }
        public string parameterDescriptionWallsNotClear { get; set; }
        public bool withCeilings { get; set; }
        public bool separateCeilings { get; set; }
        public string parameterAreaCeilings { get; set; }
        public string parameterDescriptionCeilings { get; set; }
        public string parameterAreaCeilingsClear { get; set; }
        public string parameterDescriptionCeilingsClear { get; set; }
        public string parameterAreaCeilingsNotClear { get; set; }
        public string parameterDescriptionCeilingsNotClear { get; set; }
        public bool withFloors { get; set; }
        public string parameterAreaFloors { get; set; }
        public string parameterDescriptionFloors { get; set; }
        public bool separateFloor { get; set; }
        public string parameterAreaFloorClear { get; set; }
        public string parameterDescriptionFloorClear { get; set; }
        public string parameterAreaFloorNotClear { get; set; }
        public string parameterDescriptionFloorNotClear { get; set; }
        public bool withColumns { get; set; }
        public string parameterAreaColumns { get; set; }
        public string parameterDescriptionColumns { get; set; }
        public string parColumnsTypeValue { get; set; }
        public bool withUnCeiling { get; set; }
        public string parameterAreaUnCeiling { get; set; }
        public string parameterDescriptionUnCeiling { get; set; }
        public string parUnCeilingTypeValue { get; set; }
        public bool clearWall { get; set; }
        public bool notClearWall { get; set; }
        public bool clearCeiling { get; set; }
        public bool notClearCeiling { get; set; }
        public bool clearFloor { get; set; }
        public bool notClearFloor { get; set; }
  
    }

    /// <summary>
    /// Keeps a room together with the link instance and document it was taken from, so later code
    /// can resolve the room in the right document.
    /// </summary>
    public class RoomInfo
    {
        public Room room { get; set; }
        public RevitLinkInstance link { get; set; }
        public Document roomDoc { get; set; }

        public RoomInfo(Room room, RevitLinkInstance link, Document roomDoc)
        {
            this.room = room;
            this.link = link;
            this.roomDoc = roomDoc;
        }
    }

    /// <summary>
    /// Static helpers that share the single settings path below; each public method opens the file
    /// again rather than keeping a copy of its contents.
    /// </summary>
    public static class HelperSetFinishing
    {
        /// <summary>
        /// The folder part is made from ApplicationData (the roaming profile) plus a fixed
        /// subfolder, so every Revit session of the same Windows user shares one settings file.
        /// </summary>
        public static string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DorriTia\Settings\DorriTiaSettingFinishing.xml";

        /// <summary>
        /// Makes sure the settings folder and file exist, then returns the path; callers use it as
        /// the only way to get the path, so the file is created before any read or write.
        /// </summary>
        public static string GetFileXML()
        {
            string folderPath = Path.GetDirectoryName(path);
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            // A missing file is seeded with a serialized, empty SetFinishingXML, so the first
            // deserialization finds a valid root element instead of an empty stream.
            if (!File.Exists(path))
            {
                XmlSerializer xmlSerRead = new XmlSerializer(typeof(SetFinishingXML));
                SetFinishingXML allInserts = new SetFinishingXML();

                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    xmlSerRead.Serialize(fs, allInserts);
                    fs.Close();
                }
            }

            return path;

        }

        /// <summary>
        /// Loads the whole set collection from disk; the result reflects the file at the moment of
        /// the call, and later edits count only after SaveXML.
        /// </summary>
        public static SetFinishingXML GetModelChecksDorriTia()
        {
            SetFinishingXML allInfo = null;


            XmlSerializer xml = new XmlSerializer(typeof(SetFinishingXML));

            // This local gets the same value as the static field, after GetFileXML has created the
            // folder and file if needed.
            string path = GetFileXML();

            // OpenOrCreate does not create anything here, because GetFileXML has already made sure
            // the file exists.
            using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
            {
                allInfo = xml.Deserialize(fs) as SetFinishingXML;
                fs.Close();
            }

            return allInfo;
        }

        /// <summary>
        /// Writes the whole collection back; FileMode.Create truncates the existing file, so
        /// whatever is passed in replaces all sets stored before.
        /// </summary>
        public static void SaveXML(SetFinishingXML allInfo)
        {
            XmlSerializer xml = new XmlSerializer(typeof(SetFinishingXML));

            string path = GetFileXML();

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                xml.Serialize(fs, allInfo);
                fs.Close();
            }
        }

        /// <summary>
        /// Refills the combobox with the stored set names, sorted with NameComparer, and keeps the
        /// text the user had typed if that name still exists.
        /// </summary>
        static public void FillComboboxSetsChecks(ComboBox combobox)
        {
            // The text is saved before Items.Clear, because clearing the items can reset what the
            // combobox shows.
            string nameSetText = combobox.Text;

            SetFinishingXML allInfo = HelperSetFinishing.GetModelChecksDorriTia();
            combobox.Items.Clear();
            if (allInfo.ListSetFinishing.Count > 0)
            {
                List<String> listSetName = allInfo.ListSetFinishing.Select(x => x.nameSetFinishing).ToList();
                listSetName.Sort(new NameComparer());
                combobox.Items.AddRange(listSetName.ToArray());
                // A typed name that matches no stored set is not put back, so after a refill the
                // box shows text only for a real set.
                if (listSetName.Contains(nameSetText))
                    combobox.Text = nameSetText;
            }
            HelpForms.AutoSizeCombobox(combobox);
        }

        /// <summary>
        /// Deletes the set named by the combobox text after a Yes/No confirmation; if the name is
        /// not found, or the user answers No, the file stays as it was.
        /// </summary>
        static public void DeleteSetChecksFromXML(ComboBox cbx)
        {
            string nameSet = cbx.Text;
            SetFinishingXML allInfo = HelperSetFinishing.GetModelChecksDorriTia();
            if (allInfo.ListSetFinishing.Count > 0)
            {
                // Names are compared exactly and case-sensitively; if names repeat, only the first
                // match is removed.
                SetFinishing setFinishing = allInfo.ListSetFinishing.Where(x => x.nameSetFinishing == nameSet).FirstOrDefault();
                if (setFinishing != null)
                {
                    if (MessageBox.Show(TR.GT("Вы действительно хотите набор ") + nameSet + "?", TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        allInfo.ListSetFinishing.Remove(setFinishing);
                        HelperSetFinishing.SaveXML(allInfo);
                        // The list is rebuilt from the file just written, and the text is then
                        // cleared so the deleted name stays out of view.
                        HelperSetFinishing.FillComboboxSetsChecks(cbx);
                        cbx.Text = "";
                        MessageBox.Show(TR.GT("Набор ") + nameSet + TR.GT(" был удален!"));
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current form state as a set named by the combobox text, asking before it
        /// overwrites a set of the same name.
        /// </summary>
        static public void AddNewSetXML(ComboBox cbx, FrmCreateFinishing f1)
        {
            string nameSet = cbx.Text;
            SetFinishingXML allInfo = HelperSetFinishing.GetModelChecksDorriTia();
            // An empty or null name stops at once with a message, before anything is written.
            if (string.IsNullOrEmpty(nameSet))
            {
                MessageBox.Show(TR.GT("Не введено имя набора!"));
                return;
            }

            if (allInfo.ListSetFinishing.Count > 0)
            {
                SetFinishing setFinishing = allInfo.ListSetFinishing.Where(x => x.nameSetFinishing == nameSet).FirstOrDefault();
                if (setFinishing != null)
                {
                    // When the name exists and the user agrees, the old entry is removed and saved
                    // first; the new snapshot is then appended and saved again below, so the name
                    // ends up stored once. Answering No returns without any change.
                    if (MessageBox.Show(TR.GT("Набор ") + nameSet + TR.GT(" уже существует. Вы действительно хотите его заменить?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        allInfo.ListSetFinishing.Remove(setFinishing);
                        HelperSetFinishing.SaveXML(allInfo);
                    }
                    else
                        return;
                }
            }

            // The new set goes to the end of the stored list; its place in the combobox comes from
            // the sort in FillComboboxSetsChecks, not from this order.
            SetFinishing SetFinishing = SetFinishing.CreateSetFinishing(f1, nameSet);
            allInfo.ListSetFinishing.Add(SetFinishing);
            HelperSetFinishing.SaveXML(allInfo);
            HelperSetFinishing.FillComboboxSetsChecks(cbx);
            // The name is set again after the refill, because FillComboboxSetsChecks keeps only
            // text that was already in the box.
            cbx.Text = nameSet;
            MessageBox.Show(TR.GT("Набор ") + nameSet + TR.GT(" был сохранен!"));

        }

        /// <summary>
        /// Finds a stored set by exact name and applies it to the form; an unknown name shows a
        /// message, and an empty store does nothing and shows nothing.
        /// </summary>
        static public void SelectSet(string nameSet, FrmCreateFinishing f1)
        {
            SetFinishingXML allInfo = HelperSetFinishing.GetModelChecksDorriTia();
            if (allInfo.ListSetFinishing.Count > 0)
            {
                SetFinishing outSetFinishing = allInfo.ListSetFinishing.Where(x => x.nameSetFinishing == nameSet).FirstOrDefault();
                if (outSetFinishing != null)
                    SetFinishing.SetFinishingInForm(f1, outSetFinishing);
                else
                { MessageBox.Show("Набор " + nameSet + " не был найден!"); return; }
            }

        }

    }

    /// <summary>
    /// Root object of the XML file; XmlSerializer needs the public parameterless constructor below,
    /// and the list property becomes the repeated elements.
    /// </summary>
    [Serializable]
    public class SetFinishingXML
    {
        public List<SetFinishing> ListSetFinishing { get; set; }

        public SetFinishingXML(List<SetFinishing> listSetFinishing)
        {
            ListSetFinishing = listSetFinishing;
        }
        public SetFinishingXML()
        {
        }
    }

    /// <summary>
    /// One saved set: the per-row wall type choices plus the wall, floor, ceiling and "unceiling"
    /// options, kept as the raw text and check states of the form controls.
    /// </summary>
    [Serializable]
    public class SetFinishing
    {
        public string nameSetFinishing { get; set; }
        /// <summary>
        /// Holds one entry for each dgv1 row whose first cell was not empty when saved; entries are
        /// found again by that first-cell name, not by position.
        /// </summary>
        public List<WallSelectedForStory> ListWallSelectedForStory { get; set; }
        public bool wallCreateMain { get; set; }
        public bool wallCreateTwowalls { get; set; }
        /// <summary>
        /// Heights and offsets are kept as the text typed in the textboxes, not as parsed numbers,
        /// so they come back exactly as entered.
        /// </summary>
        public string wallHeight { get; set; }
        public string wallHeight1 { get; set; }
        public string wallHeight2 { get; set; }
        public string wallOffset { get; set; }
        public bool wallFromFloor { get; set; }
        public bool waalToCeiling { get; set; }
        public bool wallByRoom { get; set; }
        public bool wallNoBoundRoom { get; set; }
        public bool floorCreateMain { get; set; }
        /// <summary>
        /// Type names are the combobox text; on restore they are used only if the form's current
        /// type list still holds that name.
        /// </summary>
        public string floorType { get; set; }
        public bool floorByRoom { get; set; }
        public string floorOffset { get; set; }
        public bool ceilingCreateMain { get; set; }
        public string ceilingType { get; set; }
        public bool ceilingByRoom { get; set; }
        public string ceilingOffset { get; set; }
        public bool ceilingByBotton { get; set; }
        public bool unceilingCreateMain { get; set; }
        public string unceilingType { get; set; }
        public string unceilingWallHeight { get; set; }
        public string unceilingOffset { get; set; }
        public bool unceilingCreateCeiling { get; set; }
        public bool unceilingByBotton { get; set; }

        /// <summary>
        /// Parameterless constructor required by XmlSerializer to rebuild instances when reading
        /// the file.
        /// </summary>
        public SetFinishing()
        {
        }

        /// <summary>
        /// Copies the form into a new set: the grid rows go in through WallSelectedForStory, and
        /// every checkbox, radio button, textbox and type combobox is read into the matching
        /// property.
        /// </summary>
        static public SetFinishing CreateSetFinishing(FrmCreateFinishing f1, string name)
        {
            SetFinishing setFinishing = new SetFinishing();
            setFinishing.nameSetFinishing = name;

            List<WallSelectedForStory> listTemp = new List<WallSelectedForStory>();
            // dgv2 and dgvUnceiling are read at the same row index as dgv1, so they are expected
            // to have at least as many rows as dgv1, in the same order.
            double dgv1Count = f1.dgv1.Rows.Count;
            for (int i = 0; i < dgv1Count; i++)
            {
                string blackWall = HelpWorkDGV.GetValueFromDGV(f1.dgv1.Rows[i].Cells[0].Value);
                string blackWall1 = HelpWorkDGV.GetValueFromDGV(f1.dgv1.Rows[i].Cells[1].Value);
                string blackWall2 = HelpWorkDGV.GetValueFromDGV(f1.dgv2.Rows[i].Cells[1].Value);
                string blackWall3 = HelpWorkDGV.GetValueFromDGV(f1.dgv2.Rows[i].Cells[2].Value);
                string blackWall4 = HelpWorkDGV.GetValueFromDGV(f1.dgvUnceiling.Rows[i].Cells[1].Value);
                // Rows whose first dgv1 cell is empty are skipped; restore matches rows by this
                // name, so such rows could never be found again.
                if (!string.IsNullOrEmpty(blackWall))
                {
                    // The five values are passed in this order; SetFinishingInForm reads them back
                    // as nameWall, newWall, newWall1, newWall2 and newWallUnceiling and writes
                    // them into the same cells they came from.
                    WallSelectedForStory wall = new WallSelectedForStory(blackWall, blackWall1, blackWall2, blackWall3, blackWall4);
                    listTemp.Add(wall);
                }
            }
            setFinishing.ListWallSelectedForStory = listTemp;

            if (f1.chbxCreateWalls.Checked) setFinishing.wallCreateMain = true; else setFinishing.wallCreateMain = false;
            // Only rbtTwoWalls is stored; restore sets rbtOneWall to the opposite, so the two
            // radio buttons act as one flag.
            if (f1.rbtTwoWalls.Checked) setFinishing.wallCreateTwowalls = true; else setFinishing.wallCreateTwowalls = false;
            setFinishing.wallHeight = f1.tbxHeightWall.Text;
            setFinishing.wallHeight1 = f1.tbxHeightWall1.Text;
            setFinishing.wallHeight2 = f1.tbxHeightWall2.Text;
            setFinishing.wallOffset = f1.tbxHeightfromLevel.Text;
            if (f1.chbxFromFloor.Checked) setFinishing.wallFromFloor = true; else setFinishing.wallFromFloor = false;
            if (f1.chbsToCeiling.Checked) setFinishing.waalToCeiling = true; else setFinishing.waalToCeiling = false;
            if (f1.chxByRoomHeight.Checked) setFinishing.wallByRoom = true; else setFinishing.wallByRoom = false;
            if (f1.chbxNoBoundRooms.Checked) setFinishing.wallNoBoundRoom = true; else setFinishing.wallNoBoundRoom = false;

            if (f1.chbxCreateFloor.Checked) setFinishing.floorCreateMain = true; else setFinishing.floorCreateMain = false;
            setFinishing.floorType = f1.cbxFloorTypes.Text;
            if (f1.chxFloorByRoom.Checked) setFinishing.floorByRoom = true; else setFinishing.floorByRoom = false;
            setFinishing.floorOffset = f1.tbxHeightFloor.Text;

            if (f1.chbxCreateCeiling.Checked) setFinishing.ceilingCreateMain = true; else setFinishing.ceilingCreateMain = false;
            setFinishing.ceilingType = f1.cbxCeilingsTypes.Text;
            if (f1.chxCeilingByRoom.Checked) setFinishing.ceilingByRoom = true; else setFinishing.ceilingByRoom = false;
            setFinishing.ceilingOffset = f1.tbxHeightCeiling.Text;
             // As with walls, only the bottom option is stored, and its partner top option is set
             // to the opposite on restore.
             if (f1.rbtCeilingBotton.Checked) setFinishing.ceilingByBotton = true; else setFinishing.ceilingByBotton = false;


            if (f1.cbhxCreateUnceiling.Checked) setFinishing.unceilingCreateMain = true; else setFinishing.unceilingCreateMain = false;
            setFinishing.unceilingType = f1.cbxUnceilingTypes.Text;
            setFinishing.unceilingWallHeight = f1.tbxHeightUnceiling.Text;
            setFinishing.unceilingOffset = f1.tbxHeightfromLevelUnceiling.Text;
            if (f1.chbxCreateCeilUnceiling.Checked) setFinishing.unceilingCreateCeiling = true; else setFinishing.unceilingCreateCeiling = false;
            if (f1.rbtUnCeilingBotton.Checked) setFinishing.unceilingByBotton = true; else setFinishing.unceilingByBotton = false;

            return setFinishing;
        }

        /// <summary>
        /// Puts a saved set back into the form: grid cells are matched by the wall name in dgv1's
        /// first column, and the other controls are set directly from the stored values.
        /// </summary>
        static public void SetFinishingInForm(FrmCreateFinishing f1, SetFinishing setFinishing)
        {
            List<WallSelectedForStory> listTemp = setFinishing.ListWallSelectedForStory;
            double dgv1Count = f1.dgv1.Rows.Count;
            for (int i = 0; i < dgv1Count; i++)
            {
                string blackWall = HelpWorkDGV.GetValueFromDGV(f1.dgv1.Rows[i].Cells[0].Value);
                // Matching by name lets a set saved against other rows still apply wherever a name
                // matches. Rows with no match keep their current cells, and if a name repeats, the
                // first saved entry wins.
                WallSelectedForStory wall = listTemp.Where(x => x.nameWall == blackWall).FirstOrDefault();
                if (wall != null)
                {
                    string whiteType = wall.newWall;
                    string whiteType1 = wall.newWall1;
                    string whiteType2 = wall.newWall2;
                    string whiteType3 = wall.newWallUnceiling;
                    //набор мог быть не установлен на момент сохранения, поэтому скорректируем
                    if (!string.IsNullOrEmpty(whiteType) && f1.TypesWhiteWallsFrm.Contains(whiteType)) f1.dgv1.Rows[i].Cells[1].Value = whiteType;
                    // Each cell is written only when the saved value is not empty and still exists
                    // in the form's current type list; otherwise the cell keeps what it already
                    // shows.
                    if (!string.IsNullOrEmpty(whiteType1) && f1.TypesWhiteWallsFrm.Contains(whiteType1)) f1.dgv2.Rows[i].Cells[1].Value = whiteType1;
                    if (!string.IsNullOrEmpty(whiteType2) && f1.TypesWhiteWallsFrm.Contains(whiteType2)) f1.dgv2.Rows[i].Cells[2].Value = whiteType2;
                    // The unceiling grid value is checked against TypesUnceilingWalls rather than
                    // the list of white wall types.
                    if (!string.IsNullOrEmpty(whiteType3) && f1.TypesUnceilingWalls.Contains(whiteType3)) f1.dgvUnceiling.Rows[i].Cells[1].Value = whiteType3;
                }
            }

            if (setFinishing.wallCreateMain) f1.chbxCreateWalls.Checked = true; else f1.chbxCreateWalls.Checked = false;
            // Both radio buttons are set explicitly so the pair always ends with exactly one
            // checked, whatever the state before.
            if (setFinishing.wallCreateTwowalls)
            {
                f1.rbtOneWall.Checked = false;
                f1.rbtTwoWalls.Checked = true;
            }
            else
            {
                f1.rbtOneWall.Checked = true;
                f1.rbtTwoWalls.Checked = false;
            }
            f1.tbxHeightWall.Text = setFinishing.wallHeight;
            f1.tbxHeightWall1.Text = setFinishing.wallHeight1;
            f1.tbxHeightWall2.Text = setFinishing.wallHeight2;
            f1.tbxHeightfromLevel.Text = setFinishing.wallOffset;
            if (setFinishing.wallFromFloor) f1.chbxFromFloor.Checked = true; else f1.chbxFromFloor.Checked = false;
            if (setFinishing.waalToCeiling) f1.chbsToCeiling.Checked = true; else f1.chbsToCeiling.Checked = false;
            if (setFinishing.wallByRoom) f1.chxByRoomHeight.Checked = true; else f1.chxByRoomHeight.Checked = false;
            if (setFinishing.wallNoBoundRoom) f1.chbxNoBoundRooms.Checked = true; else f1.chbxNoBoundRooms.Checked = false;

            if (setFinishing.floorCreateMain) f1.chbxCreateFloor.Checked = true; else f1.chbxCreateFloor.Checked = false;
            // A floor type missing from TypesFloorFrm clears the combobox text instead of keeping
            // a name the form cannot offer; for example, a saved type that was later removed shows
            // as an empty box.
            if (f1.TypesFloorFrm.Where(x => x.name == setFinishing.floorType).Count() != 0)
                f1.cbxFloorTypes.Text = setFinishing.floorType;
            else
                f1.cbxFloorTypes.Text = "";
            if (setFinishing.floorByRoom) f1.chxFloorByRoom.Checked = true; else f1.chxFloorByRoom.Checked = false;
            f1.tbxHeightFloor.Text = setFinishing.floorOffset;

            if (setFinishing.ceilingCreateMain) f1.chbxCreateCeiling.Checked = true; else f1.chbxCreateCeiling.Checked = false;
            // Same rule for ceilings, checked by name against TypesSeilFrm.
            if (f1.TypesSeilFrm.Where(x => x.name == setFinishing.ceilingType).Count() != 0)
                f1.cbxCeilingsTypes.Text = setFinishing.ceilingType;
            else
                f1.cbxCeilingsTypes.Text = "";
            if (setFinishing.ceilingByRoom) f1.chxCeilingByRoom.Checked = true; else f1.chxCeilingByRoom.Checked = false;
            if (setFinishing.ceilingByBotton)
            {
                f1.rbtCeilingTop.Checked = false;
                f1.rbtCeilingBotton.Checked = true;
            }
            else
            {
                f1.rbtCeilingTop.Checked = true;
                f1.rbtCeilingBotton.Checked = false;
            }
            f1.tbxHeightCeiling.Text = setFinishing.ceilingOffset;
        

            if (setFinishing.unceilingCreateMain) f1.cbhxCreateUnceiling.Checked = true; else f1.cbhxCreateUnceiling.Checked = false;
            // Same rule for the unceiling type, checked by name against TypesUnceilingFloors.
            if (f1.TypesUnceilingFloors.Where(x => x.name == setFinishing.unceilingType).Count() != 0)
                f1.cbxUnceilingTypes.Text = setFinishing.unceilingType;
            else
                f1.cbxUnceilingTypes.Text = "";
            f1.tbxHeightUnceiling.Text = setFinishing.unceilingWallHeight;
            f1.tbxHeightfromLevelUnceiling.Text = setFinishing.unceilingOffset;
            if (setFinishing.unceilingCreateCeiling) f1.chbxCreateCeilUnceiling.Checked = true; else f1.chbxCreateCeilUnceiling.Checked = false;
            // The last radio pair follows the same rule: the stored flag picks the bottom option,
            // and the top option gets the opposite.
            if (setFinishing.unceilingByBotton)
            {
                f1.rbtUnCeilingTop.Checked = false;
                f1.rbtUnCeilingBotton.Checked = true;
            }
            else
            {
                f1.rbtUnCeilingTop.Checked = true;
                f1.rbtUnCeilingBotton.Checked = false;
            }

        }

    }

}
