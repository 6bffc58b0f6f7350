/*
 * Checks the user's choices and stored settings before a room-finishing schedule is built in a
 * Revit document. Each Check method takes a shared int error by reference and only ever sets it to
 * 1, never back to 0, so several checks can run in sequence and the flag can be tested once
 * afterwards. Two checks turn form selections into ElementIds for a level and a phase by matching
 * element names against combo box text. Two others copy values read from a Config object into a
 * Setting passed by reference. When a required setting is empty, ShowWindowSetting shows a message
 * and opens the settings dialog on the tab that holds it.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using GARDELIX;

namespace BriraRel;

public static class HelpScheduleFinishing
{
    /// <summary>
    /// Reports a clash when a schedule view in the document already has the name typed in the
    /// form's name box. Nothing is returned; the only outputs are the message box and the error
    /// flag.
    /// </summary>
    public static void
        CheckScheduleSameName(ref int error, Document doc, FrmScheduleFinishing f1) //CheckScheduleSameName
    {
        // WhereElementIsNotElementType keeps only schedule views placed in the project, so every
        // existing schedule, on a sheet or not, is compared.
        var viewSchedules = new FilteredElementCollector(doc)
            .OfClass(typeof(ViewSchedule))
            .WhereElementIsNotElementType()
            .ToElements();

        // The comparison is exact and case-sensitive. For example, an existing schedule named
        // "Отделка 1" blocks the same text but not "отделка 1".
        var j = viewSchedules.Where(x => x.Name == f1.tbxNameSchedule.Text).Count();

        if (j > 0)
        {
            MessageBox.Show(TR.GT("Спецификация с таким именем уже существует в проекте!"));
            // When there is no match, error is left as it was, so a failure set by an earlier
            // check stays recorded.
            error = 1;
        }
    }


    /// <summary>
    /// Resolves the level chosen in cmb1 into levelId, but only while rbtLevel is checked.
    /// Otherwise levelId stays null and error is untouched, so callers must accept a null levelId
    /// as a valid outcome.
    /// </summary>
    public static void
        CheckSelectLevel(ref int error, Document doc, FrmScheduleFinishing f1, out ElementId levelId) // CheckSelectLevel
    {
        levelId = null;
        if (f1.rbtLevel.Checked) // Если выбран уровень
        {
            // An empty level choice shows a message and sets error to 1, leaving levelId null.
            if (string.IsNullOrEmpty(f1.cmb1.Text))
            {
                MessageBox.Show(TR.GT("Не выбран уровень!"));
                error = 1;
            }
            else
            {
                var collector = new FilteredElementCollector(doc);
                // Every level instance in the document is collected by category, then compared by
                // exact name with the combo box text.
                var levels = collector.OfCategory(BuiltInCategory.OST_Levels)
                    .WhereElementIsNotElementType()
                    .ToElements();
                // Counting first gives the not-found message its own branch; the lookup below then
                // runs only when at least one name matches.
                var j = levels.Where(x => x.Name == f1.cmb1.Text).Count();
                if (j == 0)
                {
                    MessageBox.Show(TR.GT("Не найден уровень ") + f1.cmb1.Text + " !");
                    error = 1;
                }
                else
                {
                    // If several levels share the same name, the first one in collector order is
                    // used.
                    levelId = levels
                        .Where(x => x.Name == f1.cmb1.Text)
                        .Select(x => x.Id)
                        .ToList()
                        .First(); //выбор уровня для вывода спецификации
                }
            }
        }
    }

    /// <summary>
    /// Resolves the phase named in cbxStadia into phaceId. Unlike the level check, it runs every
    /// time, with no radio-button condition. An empty selection is not checked separately; it fails
    /// only through the name match below.
    /// </summary>
    public static void CheckSelectStasia(ref int error, Document doc, FrmScheduleFinishing f1,
        out ElementId phaceId) // CheckSelectStasia
    {
        phaceId = null;
        var collector = new FilteredElementCollector(doc);
        var phases = collector.OfClass(typeof(Phase))
            .WhereElementIsNotElementType()
            .ToElements();
        var j = phases.Where(x => x.Name == f1.cbxStadia.Text).Count();
        if (j == 0)
        {
            MessageBox.Show(TR.GT("Не найдена стадия  ") + f1.cbxStadia.Text + " !");
            error = 1;
        }
        else
        {
            // FirstOrDefault cannot yield null here, because j > 0 guarantees a match. On the
            // failure path phaceId stays null.
            phaceId = phases
                .Where(x => x.Name == f1.cbxStadia.Text)
                .Select(x => x.Id)
                .FirstOrDefault(); //выбор стадии для вывода спецификации
        }
    }

    /// <summary>
    /// Copies the general finishing settings (tab 1) and the plinth settings (tab 3) from Config
    /// into setting. Tab 1 is validated first, and tab 3 is read only if tab 1 is complete, so at
    /// most one settings dialog opens per call.
    /// </summary>
    public static void CheckCommonParameters(ref int error, Document doc,
        ref Setting setting) //Читаем настройки из конфига
    {
        // Each key is read with "" as its second argument, and an empty result counts as not
        // configured.
        var config = new Config("");
        var FrmSettingFinishingPar1 = config.Read("FrmSettingFinishingPar1", "");
        var FrmSettingFinishingPar3 = config.Read("FrmSettingFinishingPar3", "");
        var FrmSettingFinishingPar4 = config.Read("FrmSettingFinishingPar4", "");
        var FrmSettingFinishingPar5 = config.Read("FrmSettingFinishingPar5", "");
        var FrmSettingFinishingPar6 = config.Read("FrmSettingFinishingPar6", "");
        var FrmSettingFinishingPar8 = config.Read("FrmSettingFinishingPar8", "");
        var FrmSettingFinishingPar10 = config.Read("FrmSettingFinishingPar10", "");
        // These two values are copied into setting below but are not part of the required check,
        // so they may be empty.
        var FrmSettingFinishingcbxValueForCeilingSpace = config.Read("FrmSettingFinishingcbxValueForCeilingSpace", "");
        var FrmSettingFinishingcbxValueForFinishingColumns =
            config.Read("FrmSettingFinishingcbxValueForFinishingColumns", "");
        var userDefinedValue = "";

        // With "Да" as the second argument, the room identifier comes from Par12 unless the stored
        // value is something other than "Да". In that case it comes from the custom room-number
        // key.
        var FrmSettingFinishingrbtSystemParamNumberRoom
            = config.Read("FrmSettingFinishingrbtSystemParamNumberRoom", "Да");
        if (FrmSettingFinishingrbtSystemParamNumberRoom == "Да")
        {
            userDefinedValue = config.Read("FrmSettingFinishingPar12", "");
        }
        else
        {
            userDefinedValue = config.Read("FrmSettingFinishingcbxCustomParamNumberRoom", "");
        }

        // A single empty value fails the whole group. For example, Par1 through Par10 may all be
        // filled, but an empty Par12 with the system option selected still sets error and opens
        // tabPage1.
        if (FrmSettingFinishingPar1 == "" ||
            FrmSettingFinishingPar3 == "" ||
            FrmSettingFinishingPar4 == "" ||
            FrmSettingFinishingPar5 == "" ||
            FrmSettingFinishingPar6 == "" ||
            FrmSettingFinishingPar8 == "" ||
            FrmSettingFinishingPar10 == "" ||
            userDefinedValue == "")
        {
            error = 1;
            // ShowWindowSetting opens a modal dialog, and the values are not read again after it
            // closes. This call therefore still reports failure, even if the user fills the
            // settings in.
            ShowWindowSetting("tabPage1", doc);
        }
        else
        {
            // These fields are assigned before the plinth keys are checked. If tab 3 then fails,
            // setting already holds the tab 1 values.
            setting.parType = FrmSettingFinishingPar1;
            setting.parWallTypeValue = FrmSettingFinishingPar3;
            setting.parFloorTypeValue = FrmSettingFinishingPar4;
            setting.parCeilingTypeValue = FrmSettingFinishingPar5;
            setting.parWallParamForValue = FrmSettingFinishingPar6;
            setting.parFloorParamForValue = FrmSettingFinishingPar8;
            setting.parCeilingParamForValue = FrmSettingFinishingPar10;
            setting.parNumberOrNameRoom = userDefinedValue;
            setting.parUnCeilingTypeValue = FrmSettingFinishingcbxValueForCeilingSpace;
            setting.parColumnsTypeValue = FrmSettingFinishingcbxValueForFinishingColumns;

            var FrmSettingFinishingtb3cbx1 = config.Read("FrmSettingFinishingtb3cbx1", "");
            var FrmSettingFinishingtb3cbx2 =
                config.Read("FrmSettingFinishingtb3cbx2", "");
            var FrmSettingFinishingtb3cbx3 =
                config.Read("FrmSettingFinishingtb3cbx3", "");

            // All three plinth parameters are required, whatever the withPlintus option says.
            if (FrmSettingFinishingtb3cbx1 == "" ||
                FrmSettingFinishingtb3cbx2 == "" ||
                FrmSettingFinishingtb3cbx3 == "")
            {
                error = 1;
                ShowWindowSetting("tabPage3", doc);
            }
            else
            {
                setting.parameterNamePlintus = FrmSettingFinishingtb3cbx1;
                setting.parameterLengthPlintus = FrmSettingFinishingtb3cbx2;
                setting.parameterRoomsPlintus = FrmSettingFinishingtb3cbx3;

                // withPlintus is true when the key is absent, and false for any stored value other
                // than exactly "Да".
                if (config.Read("FrmSettingFinishingchbxPlintus", "Да") ==
                    "Да")
                    setting.withPlintus = true;
                else setting.withPlintus = false;
            }
        }
    }

    /// <summary>
    /// Fills the room-list settings from tab 7 in a fixed order: walls, ceilings, floors, the
    /// general finishing description, columns, the second ceiling-space group, and visibility
    /// flags. Most missing required values set error, open tabPage7 and return at once. A missing
    /// tb7cbx6 instead skips the rest through its else branch. Either way, setting keeps its
    /// earlier values for every later section.
    /// </summary>
    public static void CheckFinishingScheduleParameters(ref int error, Document doc,
        ref Setting setting) //Читаем настройки из конфига
    {
        var config = new Config("");
        var FrmSettingFinishingtb7cbx1 = config.Read("FrmSettingFinishingtb7cbx1", "");
        if (FrmSettingFinishingtb7cbx1 == "")
        {
            error = 1;
            ShowWindowSetting("tabPage7", doc);
        }
        else
        {
            // tb7cbx1 is the only value required before any section is read. If it is empty,
            // nothing in setting changes.
            setting.parameterSpisokRooms = FrmSettingFinishingtb7cbx1;

            //======================================================================
            //Считываем Площадь и наименование стен
            var FrmSettingFinishingtb7chbxWalls = config.Read("FrmSettingFinishingtb7chbxWalls", "Да");
            // Walls are switched off only by the exact value "Нет". An absent key or any other
            // text leaves withWalls true.
            if (FrmSettingFinishingtb7chbxWalls == "Нет")
                setting.withWalls = false;
            else
                setting.withWalls = true;

            var FrmSettingFinishingtb7chbxSeparateWallsFinishing =
                config.Read("FrmSettingFinishingtb7chbxSeparateWallsFinishing", "Нет");
            // With separate wall finishing, four parameters are required and the two combined ones
            // are not read. Without it, only the two combined ones are required. The four separate
            // fields are left as they were.
            if (FrmSettingFinishingtb7chbxSeparateWallsFinishing == "Да")
            {
                setting.separateWalls = true;

                var FrmSettingFinishingtb7WallClearArea = config.Read("FrmSettingFinishingtb7WallClearArea", "");
                var FrmSettingFinishingtb7WallClearDesc = config.Read("FrmSettingFinishingtb7WallClearDesc", "");
                var FrmSettingFinishingtb7WallNotClearArea = config.Read("FrmSettingFinishingtb7WallNotClearArea", "");
                var FrmSettingFinishingtb7WallNotClearDesc = config.Read("FrmSettingFinishingtb7WallNotClearDesc", "");

                if (FrmSettingFinishingtb7WallClearArea == "" ||
                    FrmSettingFinishingtb7WallClearDesc == "" ||
                    FrmSettingFinishingtb7WallNotClearArea == "" ||
                    FrmSettingFinishingtb7WallNotClearDesc == "")
                {
                    error = 1;
                    ShowWindowSetting("tabPage7", doc);
                    // The return skips the ceiling, floor and later sections, so their Setting
                    // fields keep whatever values they held before the call.
                    return;
                }

                setting.parameterAreaWallsClear = FrmSettingFinishingtb7WallClearArea;
                setting.parameterDescriptionWallsClear = FrmSettingFinishingtb7WallClearDesc;
                setting.parameterAreaWallsNotClear = FrmSettingFinishingtb7WallNotClearArea;
                setting.parameterDescriptionWallsNotClear = FrmSettingFinishingtb7WallNotClearDesc;
            }
            else
            {
                setting.separateWalls = false;
                var FrmSettingFinishingtb7cbx2 = config.Read("FrmSettingFinishingtb7cbx2", "");
                var FrmSettingFinishingtb7cbx3 = config.Read("FrmSettingFinishingtb7cbx3", "");
                if (FrmSettingFinishingtb7cbx2 == "" ||
                    FrmSettingFinishingtb7cbx3 == "")
                {
                    error = 1;
                    ShowWindowSetting("tabPage7", doc);
                    return;
                }

                setting.parameterAreaWalls = FrmSettingFinishingtb7cbx2;
                setting.parameterDescriptionWalls = FrmSettingFinishingtb7cbx3;
            }
            //======================================================================
            //Считываем Площадь и наименование потолков

            var FrmSettingFinishingtb7chbxCeilings = config.Read("FrmSettingFinishingtb7chbxCeilings", "Да");
            // Ceilings follow the wall rule: only "Нет" disables them, and an absent key counts as
            // enabled.
            if (FrmSettingFinishingtb7chbxCeilings == "Нет")
                setting.withCeilings = false;
            else
                setting.withCeilings = true;

            var FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing =
                config.Read("FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing", "Нет");
            // Separate ceiling finishing needs four parameters, and the combined pair is then not
            // read. Otherwise only the combined pair is required.
            if (FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing == "Да")
            {
                setting.separateCeilings = true;
                var FrmSettingFinishingtb7CeilingClearArea = config.Read("FrmSettingFinishingtb7CeilingClearArea", "");
                var FrmSettingFinishingtb7CeilingClearDesc = config.Read("FrmSettingFinishingtb7CeilingClearDesc", "");
                var FrmSettingFinishingtb7CeilingNotClearArea =
                    config.Read("FrmSettingFinishingtb7CeilingNotClearArea", "");
                var FrmSettingFinishingtb7CeilingNotClearDesc =
                    config.Read("FrmSettingFinishingtb7CeilingNotClearDescc", "");
                if (FrmSettingFinishingtb7CeilingClearArea == "" ||
                    FrmSettingFinishingtb7CeilingClearDesc == "" ||
                    FrmSettingFinishingtb7CeilingNotClearArea == "" ||
                    FrmSettingFinishingtb7CeilingNotClearDesc == "")
                {
                    error = 1;
                    ShowWindowSetting("tabPage7", doc);
                    return;
                }

                setting.parameterAreaCeilingsClear = FrmSettingFinishingtb7CeilingClearArea;
                setting.parameterDescriptionCeilingsClear = FrmSettingFinishingtb7CeilingClearDesc;
                setting.parameterAreaCeilingsNotClear = FrmSettingFinishingtb7CeilingNotClearArea;
                setting.parameterDescriptionCeilingsNotClear = FrmSettingFinishingtb7CeilingNotClearDesc;
            }
            else
            {
                setting.separateCeilings = false;
                var FrmSettingFinishingtb7cbx4 = config.Read("FrmSettingFinishingtb7cbx4", "");
                var FrmSettingFinishingtb7cbx5 = config.Read("FrmSettingFinishingtb7cbx5", "");
                if (FrmSettingFinishingtb7cbx4 == "" ||
                    FrmSettingFinishingtb7cbx5 == "")
                {
                    error = 1;
                    ShowWindowSetting("tabPage7", doc);
                    return;
                }

                setting.parameterAreaCeilings = FrmSettingFinishingtb7cbx4;
                setting.parameterDescriptionCeilings = FrmSettingFinishingtb7cbx5;
            }

            //Считываем Площадь и наименование полов

            var FrmSettingFinishingtb7chbxSeparateFloorFinishing =
                config.Read("FrmSettingFinishingtb7chbxSeparateFloorFinishing", "Нет");
            // Floors use the opposite default to walls and ceilings. An absent key disables them,
            // and only exactly "Да" enables them.
            var FrmSettingFinishingtb7chbxFloors =
                config.Read("FrmSettingFinishingtb7chbxFloors", "Нет");

            // The combined floor area and description are required whenever floors are on, even
            // when separate floor finishing is also chosen.
            if (FrmSettingFinishingtb7chbxFloors == "Да")
            {
                var FrmSettingFinishingtb7cbx7 = config.Read("FrmSettingFinishingtb7cbx7", "");
                var FrmSettingFinishingtb7cbx8 = config.Read("FrmSettingFinishingtb7cbx8", "");
                if (FrmSettingFinishingtb7cbx7 == "" ||
                    FrmSettingFinishingtb7cbx8 == "")
                {
                    error = 1;
                    ShowWindowSetting("tabPage7", doc);
                    return;
                }

                setting.withFloors = true;
                setting.parameterAreaFloors = FrmSettingFinishingtb7cbx7;
                setting.parameterDescriptionFloors = FrmSettingFinishingtb7cbx8;

                // The four separate floor parameters are required only in addition to the combined
                // pair above, not instead of it.
                if (FrmSettingFinishingtb7chbxSeparateFloorFinishing == "Да")
                {
                    setting.separateFloor = true;

                    var FrmSettingFinishingtb7FloorClearArea = config.Read("FrmSettingFinishingtb7FloorClearArea", "");
                    var FrmSettingFinishingtb7FloorClearDesc = config.Read("FrmSettingFinishingtb7FloorClearDesc", "");
                    var FrmSettingFinishingtb7FloorNotClearArea =
                        config.Read("FrmSettingFinishingtb7FloorNotClearArea", "");
                    var FrmSettingFinishingtb7FloorNotClearDesc =
                        config.Read("FrmSettingFinishingtb7FloorNotClearDescc", "");
                    if (FrmSettingFinishingtb7FloorClearArea == "" ||
                        FrmSettingFinishingtb7FloorClearDesc == "" ||
                        FrmSettingFinishingtb7FloorNotClearArea == "" ||
                        FrmSettingFinishingtb7FloorNotClearDesc == "")
                    {
                        error = 1;
                        ShowWindowSetting("tabPage7", doc);
                        return;
                    }

                    setting.parameterAreaFloorClear = FrmSettingFinishingtb7FloorClearArea;
                    setting.parameterDescriptionFloorClear = FrmSettingFinishingtb7FloorClearDesc;
                    setting.parameterAreaFloorNotClear = FrmSettingFinishingtb7FloorNotClearArea;
                    setting.parameterDescriptionFloorNotClear = FrmSettingFinishingtb7FloorNotClearDesc;
                }
                else
                {
                    setting.separateFloor = false;
                }
            }
            else
            {
                // When floors are off, separateFloor is not assigned and keeps the value setting
                // already had.
                setting.withFloors = false;
            }

            //========================================
            var FrmSettingFinishingtb7cbx6 = config.Read("FrmSettingFinishingtb7cbx6", "");

            // An empty tb7cbx6 sets error without returning, but the else branch below holds
            // everything that is left, so columns, the second ceiling-space group and visibility
            // flags are all skipped.
            if (FrmSettingFinishingtb7cbx6 == "")
            {
                error = 1;
                ShowWindowSetting("tabPage7", doc);
            }
            else
            {
                setting.parameterDescriptionFinishing = FrmSettingFinishingtb7cbx6;

                // The raw option strings are tested here rather than the flags set above. For
                // example, separate floor "Да" with floors off still makes both shared
                // descriptions required.
                if (FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing == "Да" ||
                    FrmSettingFinishingtb7chbxSeparateWallsFinishing == "Да" ||
                    FrmSettingFinishingtb7chbxSeparateFloorFinishing == "Да")
                {
                    var FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls =
                        config.Read("FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls", "");
                    var FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings =
                        config.Read("FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings", "");

                    if (FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls == "" ||
                        FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings == "")
                    {
                        error = 1;
                        ShowWindowSetting("tabPage7", doc);
                        return;
                    }

                    // The key with "Walls" in its name goes to the Clear field and the key with
                    // "Ceilings" goes to the NotClear field. Both apply to every element type that
                    // uses separate finishing.
                    setting.parameterDescriptionFinishingClear =
                        FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls;
                    setting.parameterDescriptionFinishingNotClear =
                        FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings;
                }

                //=========================================
                //Считываем обработку колон

                var FrmSettingFinishingtb7chbxColumnFinishing =
                    config.Read("FrmSettingFinishingtb7chbxColumnFinishing", "Нет");
                // Column finishing is off unless the key holds exactly "Да". When it is on, the
                // area, the description and the column type value are all required.
                if (FrmSettingFinishingtb7chbxColumnFinishing == "Да")
                {
                    var FrmSettingFinishingtb7ColumnsArea = config.Read("FrmSettingFinishingtb7ColumnsArea", "");
                    var FrmSettingFinishingtb7ColumnDesc = config.Read("FrmSettingFinishingtb7ColumnDesc", "");

                    var FrmSettingFinishingcbxValueForFinishingColumns =
                        config.Read("FrmSettingFinishingcbxValueForFinishingColumns", "");

                    if (FrmSettingFinishingtb7ColumnsArea == "" ||
                        FrmSettingFinishingtb7ColumnDesc == "" ||
                        FrmSettingFinishingcbxValueForFinishingColumns == "")
                    {
                        error = 1;
                        ShowWindowSetting("tabPage7", doc);
                        return;
                    }

                    setting.withColumns = true;

                    setting.parameterAreaColumns = FrmSettingFinishingtb7ColumnsArea;
                    setting.parameterDescriptionColumns = FrmSettingFinishingtb7ColumnDesc;
                    // This overwrites parColumnsTypeValue, which CheckCommonParameters fills from
                    // the same key, with the same stored value. Here, though, the value has been
                    // checked to be non-empty.
                    setting.parColumnsTypeValue = FrmSettingFinishingcbxValueForFinishingColumns;
                }
                else
                {
                    setting.withColumns = false;
                }

                //=========================================
                //Считываем обработку нежилых помещений
                var FrmSettingFinishingtb7chbxUnCeilingFinishing =
                    config.Read("FrmSettingFinishingtb7chbxUnCeilingFinishing", "Нет");
                // The ceiling-space group follows the column pattern: default "Нет", three
                // required values, and parUnCeilingTypeValue is reassigned from the same key that
                // CheckCommonParameters reads.
                if (FrmSettingFinishingtb7chbxUnCeilingFinishing == "Да")
                {
                    var FrmSettingFinishingtb7UnCeilingArea = config.Read("FrmSettingFinishingtb7UnCeilingArea", "");
                    var FrmSettingFinishingtb7UnCeilingDesc = config.Read("FrmSettingFinishingtb7UnCeilingDesc", "");

                    var FrmSettingFinishingcbxValueForCeilingSpace =
                        config.Read("FrmSettingFinishingcbxValueForCeilingSpace", "");

                    if (FrmSettingFinishingtb7UnCeilingArea == "" ||
                        FrmSettingFinishingtb7UnCeilingDesc == "" ||
                        FrmSettingFinishingcbxValueForCeilingSpace == "")
                    {
                        error = 1;
                        ShowWindowSetting("tabPage7", doc);
                        return;
                    }

                    setting.withUnCeiling = true;
                    setting.parameterAreaUnCeiling = FrmSettingFinishingtb7UnCeilingArea;
                    setting.parameterDescriptionUnCeiling = FrmSettingFinishingtb7UnCeilingDesc;
                    setting.parUnCeilingTypeValue = FrmSettingFinishingcbxValueForCeilingSpace;
                }
                else
                {
                    setting.withUnCeiling = false;
                }

                //=======================================================

                if (config.Read("FrmSettingFinishingVisClearWall", "Да") == "Да")
                    setting.clearWall = true;
                else setting.clearWall = false;
                // Like the clear-wall flag above, each visibility flag is true when its key is
                // absent and false for any value other than exactly "Да". These flags are read
                // only when every earlier required value in this method was found.
                if (config.Read("FrmSettingFinishingVisNotClearWall", "Да") == "Да")
                    setting.notClearWall = true;
                else setting.notClearWall = false;
                if (config.Read("FrmSettingFinishingVisClearCeiling", "Да") == "Да")
                    setting.clearCeiling = true;
                else setting.clearCeiling = false;
                if (config.Read("FrmSettingFinishingVisNotClearCeiling", "Да") == "Да")
                    setting.notClearCeiling = true;
                else setting.notClearCeiling = false;
                if (config.Read("FrmSettingFinishingVisClearFloor", "Да") == "Да")
                    setting.clearFloor = true;
                else setting.clearFloor = false;
                if (config.Read("FrmSettingFinishingVisNotClearFloor", "Да") == "Да")
                    setting.notClearFloor = true;
                else setting.notClearFloor = false;
            }
        }
    }

    /// <summary>
    /// Tells the user that settings are missing, then opens the settings form on the named tab. It
    /// sets no error itself; every caller sets error before calling it.
    /// </summary>
    private static void ShowWindowSetting(string tabpage, Document doc)
    {
        MessageBox.Show(TR.GT(
            "Сперва необходимо выбрать параметры в настройках формирования ведомости отделки помещений"));
        // The form is given the document and the "Список помещений" string. The tab name passed in
        // must match a tab page name in tabControl1.
        var f = new FrmArchSetting(doc, "Список помещений");
        f.tabControl1.SelectTab(tabpage);
        // ShowDialog blocks until the user closes the form. Whatever is saved there is picked up
        // only by a later run of these checks, not by the current one.
        f.ShowDialog();
    }
}
