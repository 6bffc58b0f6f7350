/*
 * Handles the settings form's events for the finishing, apartment, lintel and language options of
 * a Revit add-in. On close it writes each listed control's text or checked state into a config
 * object as key/value pairs, with check boxes and one radio button stored as "Да" or "Нет". Values
 * of a chosen parameter on rooms, areas and stairs in the document held in _doc fill the finishing
 * combo boxes. SetEnableAndVisibleForFinishing works out which finishing controls are enabled from
 * the current check boxes. Opt-in check boxes ask for confirmation before adding default
 * parameters to the document, and the language combo box switches the language code and flag
 * image.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriraRel
{
    public partial class FrmArchSetting : BimForm
    {
        // сохраняем положение и настройки элементов при закрытии окна
        private void FrmSettingFinishing_FormClosed(object sender,
            FormClosedEventArgs e)
        {
            // Runs on FormClosed, so it saves whatever the controls hold when the window closes,
            // including text typed into a combo box that is not one of its items. Each value goes
            // under its own fixed key string, so changing a key here writes the value under a
            // different name from then on.
            var ini = new GARDELIX.Config("");
            // Position is written as the decimal text of the form's Location, its top-left corner,
            // with X and Y under separate keys.
            ini.Write("X", this.Location.X.ToString());
            ini.Write("Y", this.Location.Y.ToString());
            ini.Write("FrmSettingFinishingPar1", cbxNameTypeParForFinish.Text);
            ini.Write("FrmSettingFinishingPar3", cbxValForWalls.Text);
            ini.Write("FrmSettingFinishingPar4", cbxValForFloors.Text);
            ini.Write("FrmSettingFinishingPar5", cbxValForCeiling.Text);
            ini.Write("FrmSettingFinishingPar6", cbx6.Text);
            ini.Write("FrmSettingFinishingPar7", cbx7.Text);
            ini.Write("FrmSettingFinishingPar8", cbx8.Text);
            ini.Write("FrmSettingFinishingPar9", cbx9.Text);
            ini.Write("FrmSettingFinishingPar10", cbx10.Text);
            ini.Write("FrmSettingFinishingPar11", cbx11.Text);
            ini.Write("FrmSettingFinishingPar12", cbx12.Text);
            ini.Write("FrmSettingFinishingcbxValueForFinishingColumns", cbxValueForFinishingColumns.Text);
            ini.Write("FrmSettingFinishingcbxValueForCeilingSpace", cbxValueForCeilingSpace.Text);
            // The radio button is reduced to "Да" when checked and "Нет" otherwise, and
            // cbxCustomParamNumberRoom's text on the next line is saved either way, even while
            // that box is disabled.
            if (rbtSystemParamNumberRoom.Checked)
                ini.Write("FrmSettingFinishingrbtSystemParamNumberRoom", "Да");
            else
                ini.Write("FrmSettingFinishingrbtSystemParamNumberRoom", "Нет");
            ini.Write("FrmSettingFinishingcbxCustomParamNumberRoom", cbxCustomParamNumberRoom.Text);
            // Each opt-in flag records only whether the box is ticked at close, not whether the
            // user accepted the prompt in its CheckedChanged handler. A box that was ticked and
            // then declined is still saved as "Да".
            if (chbxSetParametersDorriTia.Checked)
                ini.Write("FrmSettingchbxSetParametersDorriTia", "Да");
            else
                ini.Write("FrmSettingchbxSetParametersDorriTia", "Нет");
            if (chbxOpeningWithLines.Checked)
                ini.Write("FrmSettingFinishingchbxOpeningWithLines", "Да");
            else
                ini.Write("FrmSettingFinishingchbxOpeningWithLines", "Нет");

            ini.Write("FrmSettingFinishingtb2cbx1", tb2cbx1.Text);
            if (DimLineCbx1.Checked)
                ini.Write("FrmSettingDimLineCbx1", "Да");
            else
                ini.Write("FrmSettingDimLineCbx1", "Нет");
            if (DimLineCbx2.Checked)
                ini.Write("FrmSettingDimLineCbx2", "Да");
            else
                ini.Write("FrmSettingDimLineCbx2", "Нет");

            ini.Write("FrmSettingFinishingtb3cbx1", tb3cbx1.Text);
            ini.Write("FrmSettingFinishingtb3cbx2", tb3cbx2.Text);
            ini.Write("FrmSettingFinishingtb3cbx3", tb3cbx3.Text);
            if (chbxPlintus.Checked)
                ini.Write("FrmSettingFinishingchbxPlintus", "Да");
            else
                ini.Write("FrmSettingFinishingchbxPlintus", "Нет");

            ini.Write("FrmSettingtb4cbx1", tb4cbx1.Text);
            ini.Write("FrmSettingtb4cbx2", tb4cbx2.Text);
            ini.Write("FrmSettingtb4cbx3", tb4cbx3.Text);
            ini.Write("FrmSettingtb4cbx4", tb4cbx4.Text);
            ini.Write("FrmSettingtb4cbx5", tb4cbx5.Text);
            ini.Write("FrmSettingtb4cbx6", tb4cbx6.Text);
            ini.Write("FrmSettingtb4cbx7", tb4cbx7.Text);
            ini.Write("FrmSettingtb4cbx8", tb4cbx8.Text);
            if (chbxSetParametersDorriTiaFlats.Checked)
                ini.Write("FrmSettingchbxSetParametersDorriTiaFlats", "Да");
            else
                ini.Write("FrmSettingchbxSetParametersDorriTiaFlats", "Нет");

            // Lintel combo boxes are saved under keys numbered tp5cbx1 to tp5cbx7 by their order,
            // not by control name, while count and group use keys built from the control names.
            ini.Write("FrmSettingtp5cbx1", cbxLintelPos.Text);
            ini.Write("FrmSettingtp5cbx2", cbxLintelName.Text);
            ini.Write("FrmSettingtp5cbx3", cbxLintelOboz.Text);
            ini.Write("FrmSettingtp5cbx4", cbxLintelLength.Text);
            ini.Write("FrmSettingtp5cbx5", cbxLintelWeight.Text);
            ini.Write("FrmSettingtp5cbx6", cbxLintelEdIzm.Text);
            ini.Write("FrmSettingtp5cbx7", cbxLintelShortName.Text);
            ini.Write("FrmSettingcbxLintelCount", cbxLintelCount.Text);
            ini.Write("FrmSettingcbxLintelGroup", cbxLintelGroup.Text);
            if (chbxSetParametersDorriTiaLintels.Checked)
                ini.Write("FrmSettingchbxSetParametersDorriTiaLintels", "Да");
            else
                ini.Write("FrmSettingchbxSetParametersDorriTiaLintels", "Нет");

            ini.Write("FrmSettingFinishingtb7cbx1", tb7cbx1.Text);
            ini.Write("FrmSettingFinishingtb7cbx2", tb7cbx2.Text);
            ini.Write("FrmSettingFinishingtb7cbx3", tb7cbx3.Text);
            ini.Write("FrmSettingFinishingtb7cbx4", tb7cbx4.Text);
            ini.Write("FrmSettingFinishingtb7cbx5", tb7cbx5.Text);
            ini.Write("FrmSettingFinishingtb7cbx6", tb7cbx6.Text);

            if (tb7chbxFloors.Checked)
                ini.Write("FrmSettingFinishingtb7chbxFloors", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxFloors", "Нет");

            ini.Write("FrmSettingFinishingtb7cbx7", tb7cbx7.Text);
            ini.Write("FrmSettingFinishingtb7cbx8", tb7cbx8.Text);
            if (tb7chbxSeparateWallsFinishing.Checked)
                ini.Write("FrmSettingFinishingtb7chbxSeparateWallsFinishing", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxSeparateWallsFinishing", "Нет");
            // This key repeats the tb7 prefix ("tb7tb7"), and the value is written under exactly
            // that spelling.
            if (tb7chbxSeparateCeilingFinishing.Checked)
                ini.Write("FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing", "Да");
            else
                ini.Write("FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing", "Нет");
            ini.Write("FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls", tb7cbxDescriptionClearFinishingWalls.Text);
            ini.Write("FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings", tb7cbxDescriptionClearFinishingCeilings.Text);
            ini.Write("FrmSettingFinishingtb7WallClearArea", tb7WallClearArea.Text);
            ini.Write("FrmSettingFinishingtb7WallClearDesc", tb7WallClearDesc.Text);
            ini.Write("FrmSettingFinishingtb7WallNotClearArea", tb7WallNotClearArea.Text);
            ini.Write("FrmSettingFinishingtb7WallNotClearDesc", tb7WallNotClearDesc.Text);
            ini.Write("FrmSettingFinishingtb7CeilingClearArea", tb7CeilingClearArea.Text);
            ini.Write("FrmSettingFinishingtb7CeilingClearDesc", tb7CeilingClearDesc.Text);
            ini.Write("FrmSettingFinishingtb7CeilingNotClearArea", tb7CeilingNotClearArea.Text);
            // The not-clear description keys for ceilings here and for floors below end in
            // "Descc", unlike the wall key, and are written with that exact spelling.
            ini.Write("FrmSettingFinishingtb7CeilingNotClearDescc", tb7CeilingNotClearDesc.Text);
            ini.Write("FrmSettingFinishingtb7FloorClearArea", tb7FloorClearArea.Text);
            ini.Write("FrmSettingFinishingtb7FloorClearDesc", tb7FloorClearDesc.Text);
            ini.Write("FrmSettingFinishingtb7FloorNotClearArea", tb7FloorNotClearArea.Text);
            ini.Write("FrmSettingFinishingtb7FloorNotClearDescc", tb7FloorNotClearDesc.Text);
            if (tb7chbxColumnFinishing.Checked)
                ini.Write("FrmSettingFinishingtb7chbxColumnFinishing", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxColumnFinishing", "Нет");
            ini.Write("FrmSettingFinishingtb7ColumnsArea", tb7ColumnsArea.Text);
            ini.Write("FrmSettingFinishingtb7ColumnDesc", tb7ColumnDesc.Text);
            if (tb7chbxUnCeilingFinishing.Checked)
                ini.Write("FrmSettingFinishingtb7chbxUnCeilingFinishing", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxUnCeilingFinishing", "Нет");
            ini.Write("FrmSettingFinishingtb7UnCeilingArea", tb7UnCeilingArea.Text);
            ini.Write("FrmSettingFinishingtb7UnCeilingDesc", tb7UnCeilingDesc.Text);
            ini.Write("FrmSettingFinishingtbxWightDesc", tbxWightDesc.Text);
            ini.Write("FrmSettingFinishingtbxWightArea", tbxWightArea.Text);
            if (tb7chbxSeparateFloorFinishing.Checked)
                ini.Write("FrmSettingFinishingtb7chbxSeparateFloorFinishing", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxSeparateFloorFinishing", "Нет");

            // The six Vis check boxes are each stored under their own key as yes/no. They are
            // paired by element (wall, ceiling, floor) and by clear or not-clear.
            if (VisClearWall.Checked)
                ini.Write("FrmSettingFinishingVisClearWall", "Да");
            else
                ini.Write("FrmSettingFinishingVisClearWall", "Нет");
            if (VisNotClearWall.Checked)
                ini.Write("FrmSettingFinishingVisNotClearWall", "Да");
            else
                ini.Write("FrmSettingFinishingVisNotClearWall", "Нет");
            if (VisClearCeiling.Checked)
                ini.Write("FrmSettingFinishingVisClearCeiling", "Да");
            else
                ini.Write("FrmSettingFinishingVisClearCeiling", "Нет");
            if (VisNotClearCeiling.Checked)
                ini.Write("FrmSettingFinishingVisNotClearCeiling", "Да");
            else
                ini.Write("FrmSettingFinishingVisNotClearCeiling", "Нет");
            if (VisClearFloor.Checked)
                ini.Write("FrmSettingFinishingVisClearFloor", "Да");
            else
                ini.Write("FrmSettingFinishingVisClearFloor", "Нет");
            if (VisNotClearFloor.Checked)
                ini.Write("FrmSettingFinishingVisNotClearFloor", "Да");
            else
                ini.Write("FrmSettingFinishingVisNotClearFloor", "Нет");
            if (tb7chbxWalls.Checked)
                ini.Write("FrmSettingFinishingtb7chbxWalls", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxWalls", "Нет");
            if (tb7chbxCeilings.Checked)
                ini.Write("FrmSettingFinishingtb7chbxCeilings", "Да");
            else
                ini.Write("FrmSettingFinishingtb7chbxCeilings", "Нет");
            
        }

        //Метод UpdateListOfParametersFinishing, который обновляет параметры элементов на основе заданных условий.

        private void UpdateListOfParametersFinishing()
        {
            // Очистка элементов интерфейса
            cbxValForWalls.Items.Clear();
            // All five lists are cleared before being refilled, so a repeated call replaces their
            // items instead of appending duplicates.
            cbxValForFloors.Items.Clear();
            cbxValForCeiling.Items.Clear();
            cbxValueForFinishingColumns.Items.Clear();
            cbxValueForCeilingSpace.Items.Clear();

            // Получение значений параметров
            List<string> allValues = GetAnything.GetValuesRoomsParameters(cbxNameTypeParForFinish.Text, _doc, BuiltInCategory.OST_Rooms);
            // The same parameter name, taken from cbxNameTypeParForFinish, is queried on three
            // categories: rooms, areas and stairs. The area and stair results are then appended in
            // place to the rooms list.
            List<string> areaValues = GetAnything.GetValuesRoomsParameters(cbxNameTypeParForFinish.Text, _doc, BuiltInCategory.OST_Areas);
            List<string> stairsValues = GetAnything.GetValuesRoomsParameters(cbxNameTypeParForFinish.Text, _doc, BuiltInCategory.OST_Stairs);

            // Добавление значений в список
            allValues.AddRange(areaValues.ToArray());
            allValues.AddRange(stairsValues.ToArray());

            // Удаление пустых значений и сортировка
            allValues = allValues.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
            // Null and empty strings are filtered out and Distinct keeps one of each repeated
            // value before Sort orders the rest with the default string comparer. For rooms ["B",
            // "A", ""], areas ["A"] and no stairs, the result is ["A", "B"].
            allValues.Sort();

            // Добавление значений в элементы интерфейса
            cbxValForWalls.Items.AddRange(allValues.ToArray());
            // Every combo box gets its own array copy of the same merged list, so walls, floors,
            // ceilings, columns and ceiling space all choose from one shared set of values.
            cbxValueForFinishingColumns.Items.AddRange(allValues.ToArray());
            cbxValueForCeilingSpace.Items.AddRange(allValues.ToArray());
            cbxValForFloors.Items.AddRange(allValues.ToArray());
            cbxValForCeiling.Items.AddRange(allValues.ToArray());

            // Автоматическое изменение размера элементов интерфейса
            HelpForms.AutoSizeCombobox(cbxValForWalls);
            HelpForms.AutoSizeCombobox(cbxValForFloors);
            HelpForms.AutoSizeCombobox(cbxValForCeiling);
            HelpForms.AutoSizeCombobox(cbxValueForFinishingColumns);
            HelpForms.AutoSizeCombobox(cbxValueForCeilingSpace);
        }

        /// <summary>
        /// Keeps exactly one of the two room-number inputs enabled: checking the radio button
        /// enables cbx12 and disables the custom-parameter box, and unchecking does the reverse.
        /// CheckedChanged fires on both transitions, so either change updates the state.
        /// </summary>
        private void rbtSystemParamNumberRoom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtSystemParamNumberRoom.Checked)
            {
                cbx12.Enabled = true;
                cbxCustomParamNumberRoom.Enabled = false;
            }
            else
            {
                cbx12.Enabled = false;
                cbxCustomParamNumberRoom.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only when the box becomes checked, and unchecking neither prompts nor removes
        /// anything. Answering No leaves the box checked without touching the document.
        /// CheckedChanged also fires when Checked is set from code, so setting it to true in code
        /// would show this prompt too.
        /// </summary>
        private void chbxSetParametersDorriTia_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxSetParametersDorriTia.Checked)
            {
                // Задаем вопрос пользователю
                var dialogResult = MessageBox.Show(TR.GT("Вы согласны добавить в свой проект параметры от DorriTia по умолчанию для отделки?"),
                    TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                // Если пользователь выбрал "Да"
                if (dialogResult == DialogResult.Yes)
                {
                    //подгружаем параметры DorriTia по умолчанию для отделки
                    AddDefaultParametersDorriTia.AddDefaultParametersForFiniShing(_doc, this);
                    // The confirmation is shown once AddDefaultParametersForFiniShing returns. The
                    // call receives both the document and this form.
                    MessageBox.Show(TR.GT("Все параметры DorriTia для отделки добавлены и настроены по умолчанию!"));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the finishing handler, for the apartment parameters: it
        /// reacts only to checking and only changes the document on Yes.
        /// </summary>
        private void chbxSetParametersDorriTiaFlats_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxSetParametersDorriTiaFlats.Checked)
            {
                // Задаем вопрос пользователю
                var dialogResult = MessageBox.Show(TR.GT("Вы согласны добавить в свой проект параметры от DorriTia по умолчанию для квартирографии?"),
                    TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                // Если пользователь выбрал "Да"
                if (dialogResult == DialogResult.Yes)
                {
                    //подгружаем параметры DorriTia по умолчанию для квартирографии
                    AddDefaultParametersDorriTia.AddDefaultParametersForFlats(_doc, this);
                    MessageBox.Show(TR.GT("Все параметры DorriTia для квартирографии добавлены и настроены по умолчанию!"));
                    // The mark-loading button becomes visible only on this Yes path or the
                    // matching lintel one. Declining leaves it as it was.
                    LoadMarksFlats.Visible = true;
                }
            }
        }

        /// <summary>
        /// Picks family names from the language code returned by HT: exactly "RU" selects the
        /// Russian-named families, and any other code, such as "EN" or "SP", selects the
        /// English-named ones. Both families are requested from the same AR\Annotation folder.
        /// </summary>
        private void LoadMarksFlats_Click(object sender, EventArgs e)
        {
            if (new HT().GetLan() == "RU")
            {
                new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "BS_Марка_Помещение_Квартира",
                    @"AR\Annotation", null, false);
                new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "BS_Марка_Помещение_Площадь помещения округленная",
                    @"AR\Annotation", null, false);
            }
            else
            {
                new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "BS_Mark_Room_Flat",
                    @"AR\Annotation", null, false);
                new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "BS_Mark_Room_Area room rounded",
                    @"AR\Annotation", null, false);
            }

            // The message runs after both family calls return and is passed through TR.GT like the
            // other user texts.
            MessageBox.Show(TR.GT("Семейства марок помещений 'BS_Марка_Помещение_Квартира' и 'BS_Марка_Помещение_Площадь помещения округленная' загружены в проект!"));
        }

        /// <summary>
        /// Block order matters, because several controls are assigned in more than one block and
        /// the last assignment wins. tb7cbx2/tb7cbx3 are finally set by tb7chbxWalls and
        /// tb7cbx4/tb7cbx5 by tb7chbxCeilings. tb7cbx7/tb7cbx8 with label37/label36 are finally set
        /// by the floors check and label32 by the column check. Only Enabled properties are
        /// changed.
        /// </summary>
        private void SetEnableAndVisibleForFinishing()
        {
            //видимость и активность общих полей раздельной отделки
            if (tb7chbxSeparateWallsFinishing.Checked || tb7chbxSeparateCeilingFinishing.Checked || tb7chbxSeparateFloorFinishing.Checked)
            {
                // The shared description fields and labels are enabled when at least one of the
                // three separate-finishing boxes is checked. For example, only separate floors
                // checked still enables the wall and ceiling description combo boxes.
                label38.Enabled = true;
                tb7cbxDescriptionClearFinishingWalls.Enabled = true;
                label39.Enabled = true;
                tb7cbxDescriptionClearFinishingCeilings.Enabled = true;
                label40.Enabled = true;
                label43.Enabled = true;
                label45.Enabled = true;
                label44.Enabled = true;
                label55.Enabled = true;
            }
            else
            {
                label38.Enabled = false;
                tb7cbxDescriptionClearFinishingWalls.Enabled = false;
                label39.Enabled = false;
                tb7cbxDescriptionClearFinishingCeilings.Enabled = false;
                label40.Enabled = false;
                label43.Enabled = false;
                label45.Enabled = false;
                label44.Enabled = false;
                label55.Enabled = false;
            }

            // Separate wall finishing turns off the combined label30/tb7cbx2 and label31/tb7cbx3
            // fields and turns on the clear and not-clear area, description and visibility
            // controls. With separate walls and tb7chbxWalls both checked, tb7cbx2 ends enabled
            // (set again below) while label30 stays disabled.
            if (tb7chbxSeparateWallsFinishing.Checked)
            {
                label30.Enabled = false;
                tb7cbx2.Enabled = false;
                label31.Enabled = false;
                tb7cbx3.Enabled = false;
                label41.Enabled = true;
                tb7WallClearArea.Enabled = true;
                tb7WallClearDesc.Enabled = true;
                tb7WallNotClearArea.Enabled = true;
                tb7WallNotClearDesc.Enabled = true;
                VisClearWall.Enabled = true;
                VisNotClearWall.Enabled = true;
            }
            else
            {
                label30.Enabled = true;
                tb7cbx2.Enabled = true;
                label31.Enabled = true;
                tb7cbx3.Enabled = true;
                label41.Enabled = false;
                tb7WallClearArea.Enabled = false;
                tb7WallClearDesc.Enabled = false;
                tb7WallNotClearArea.Enabled = false;
                tb7WallNotClearDesc.Enabled = false;
                VisClearWall.Enabled = false;
                VisNotClearWall.Enabled = false;
            }

            // Mirrors the wall block for ceilings. Here label32 and tb7cbx4/tb7cbx5 are later
            // overwritten by the column and ceiling checks.
            if (tb7chbxSeparateCeilingFinishing.Checked)
            {
                label32.Enabled = false;
                tb7cbx4.Enabled = false;
                label33.Enabled = false;
                tb7cbx5.Enabled = false;
                label42.Enabled = true;
                tb7CeilingClearArea.Enabled = true;
                tb7CeilingClearDesc.Enabled = true;
                tb7CeilingNotClearArea.Enabled = true;
                tb7CeilingNotClearDesc.Enabled = true;
                VisClearCeiling.Enabled = true;
                VisNotClearCeiling.Enabled = true;
            }
            else
            {
                label32.Enabled = true;
                tb7cbx4.Enabled = true;
                label33.Enabled = true;
                tb7cbx5.Enabled = true;
                label42.Enabled = false;
                tb7CeilingClearArea.Enabled = false;
                tb7CeilingClearDesc.Enabled = false;
                tb7CeilingNotClearArea.Enabled = false;
                tb7CeilingNotClearDesc.Enabled = false;
                VisClearCeiling.Enabled = false;
                VisNotClearCeiling.Enabled = false;
            }

            if (tb7chbxSeparateFloorFinishing.Checked)
            {
                label37.Enabled = false;
                tb7cbx7.Enabled = false;
                label36.Enabled = false;
                tb7cbx8.Enabled = false;
                label54.Enabled = true;
                tb7FloorClearArea.Enabled = true;
                tb7FloorClearDesc.Enabled = true;
                tb7FloorNotClearArea.Enabled = true;
                tb7FloorNotClearDesc.Enabled = true;
                VisClearFloor.Enabled = true;
                VisNotClearFloor.Enabled = true;
            }
            else
            {
                // Unlike the wall and ceiling branches, this branch does not touch label37,
                // tb7cbx7, label36 or tb7cbx8, because the next block sets all four in every case.
                label54.Enabled = false;
                tb7FloorClearArea.Enabled = false;
                tb7FloorClearDesc.Enabled = false;
                tb7FloorNotClearArea.Enabled = false;
                tb7FloorNotClearDesc.Enabled = false;
                VisClearFloor.Enabled = false;
                VisNotClearFloor.Enabled = false;
            }

            // The combined floor fields need floors turned on and separate floor finishing off.
            // Floors checked with separate floors unchecked enables them, and every other
            // combination disables them, overriding the block above.
            if (tb7chbxFloors.Checked && !tb7chbxSeparateFloorFinishing.Checked)
            {
                label37.Enabled = true;
                tb7cbx7.Enabled = true;
                label36.Enabled = true;
                tb7cbx8.Enabled = true;
            }
            else
            {
                label37.Enabled = false;
                tb7cbx7.Enabled = false;
                label36.Enabled = false;
                tb7cbx8.Enabled = false;
            }

            //видимость и активность отделки для колонн
            if (tb7chbxColumnFinishing.Checked)
            {
                // label32 was already set in the separate-ceiling block, and this assignment
                // replaces that value, so its final state follows tb7chbxColumnFinishing alone.
                label32.Enabled = true;
                label48.Enabled = true;
                tb7ColumnsArea.Enabled = true;
                tb7ColumnDesc.Enabled = true;
            }
            else
            {
                label32.Enabled = false;
                label48.Enabled = false;
                tb7ColumnsArea.Enabled = false;
                tb7ColumnDesc.Enabled = false;
            }

            //видимость и активность отделки для откосов
            if (tb7chbxUnCeilingFinishing.Checked)
            {
                // The four controls tied to tb7chbxUnCeilingFinishing are enabled together or
                // disabled together, with no dependence on the other boxes.
                label51.Enabled = true;
                label50.Enabled = true;
                tb7UnCeilingArea.Enabled = true;
                tb7UnCeilingDesc.Enabled = true;
            }
            else
            {
                label51.Enabled = false;
                label50.Enabled = false;
                tb7UnCeilingArea.Enabled = false;
                tb7UnCeilingDesc.Enabled = false;
            }

            // These two checks run last, so the wall combo boxes end up enabled exactly when
            // tb7chbxWalls is checked and the ceiling ones exactly when tb7chbxCeilings is
            // checked, whatever the separate-finishing blocks set earlier.
            if (tb7chbxWalls.Checked)
            {
                tb7cbx2.Enabled = true;
                tb7cbx3.Enabled = true;
            }
            else
            {
                tb7cbx2.Enabled = false;
                tb7cbx3.Enabled = false;
            }
            
            if (tb7chbxCeilings.Checked)
            {
                tb7cbx4.Enabled = true;
                tb7cbx5.Enabled = true;
            }
            else
            {
                tb7cbx4.Enabled = false;
                tb7cbx5.Enabled = false;
            }


        }

        /// <summary>
        /// Same confirm-then-add pattern for lintel parameters, acting only when the box becomes
        /// checked. On Yes it also shows the LoadMarksFlats button that the apartment handler
        /// reveals.
        /// </summary>
        private void chbxSetParametersDorriTiaLintels_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxSetParametersDorriTiaLintels.Checked)
            {
                // Задаем вопрос пользователю
                var dialogResult = MessageBox.Show(TR.GT("Вы согласны добавить в свой проект параметры от DorriTia по умолчанию для перемычек?"),
                    TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                // Если пользователь выбрал "Да"
                if (dialogResult == DialogResult.Yes)
                {
                    //подгружаем параметры DorriTia по умолчанию для перемычек
                    AddDefaultParametersDorriTia.AddDefaultParametersForLintels(_doc, this);
                    MessageBox.Show(TR.GT("Все параметры DorriTia для перемычек добавлены и настроены по умолчанию!"));
                    LoadMarksFlats.Visible = true;
                }
            }
        }

        /// <summary>
        /// Compares the displayed text with three exact strings. Any other text leaves both the
        /// flag image and the language code unchanged. The checks are separate ifs, but at most one
        /// can match because the strings differ.
        /// </summary>
        private void cbxLan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxLan.Text == "Русский")
            {
                pictureBox1.Image = Properties.Resources.ru_circle_32;
                // The code stored through HT is one of "RU", "EN" or "SP". Elsewhere in this form
                // only "RU" selects Russian family names.
                new HT().SetLan("RU");
            }
            if (cbxLan.Text == "English")
            {
                pictureBox1.Image = Properties.Resources.gb_circle_32;
                new HT().SetLan("EN");
            }
            if (cbxLan.Text == "Español")
            {
                pictureBox1.Image = Properties.Resources.es_circle_32;
                new HT().SetLan("SP");
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is released only on an explicit dispose
        /// (disposing true) and only if it exists. base.Dispose runs last in every case, so the
        /// form's own resources are still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
