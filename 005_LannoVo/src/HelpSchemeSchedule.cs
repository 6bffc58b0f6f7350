/*
 * Stores named sets of schedule names as one delimited string in an extensible-storage field on
 * the element returned by HelpEntity.GetBTP, and keeps the WinForms controls in step with it. Each
 * set is a record "name;,sched1,sched2/": the name, a semicolon, each schedule name preceded by a
 * comma, then a slash. Saving first deletes any record with the same name and then appends a new
 * one. Deleting cuts matching records out of the string. Both refresh the combo box of set names.
 * Picking a name splits the string back apart and moves that set's schedules from the left list to
 * the right one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo {
public static class HelpSchemeSchedule {
    public static void btnSaveSet_Click(Document _doc, TextBox tbx3, ListBox listBox2, ComboBox comboBox1) {
        // When schedules are selected, any set with the same name is removed first, so saving
        // overwrites instead of adding a duplicate. This runs in its own transaction, committed
        // before the save transaction starts.
        if(listBox2.Items.Count != 0) DeleteSet(_doc, tbx3.Text, false, comboBox1);
        using(Transaction transaction = new Transaction(_doc)) {
            transaction.Start("LannoVo" + TR.GT(" Запись набора спецификаций"));
            Element BTP = HelpEntity.GetBTP(_doc);
            if(BTP != null) {
                // The schema is looked up by name and created when absent, so a project that has
                // never stored a set still gets an entity with the field; every method here
                // repeats this lookup.
                Schema schema = HelpEntity.GetScheme(BTP, "StorageSchedule");
                if(schema == null) {
                    schema = CreateEntity.CreateEntityBTP(BTP);
                }
                Entity _entity = BTP.GetEntity(schema);
                Autodesk.Revit.DB.ExtensibleStorage.Field field = schema.GetField("StoryExportExcel");
                string scheds = _entity.Get<string>(field);
                string resScheds = "";
                string json = "";
                // Every item gets a leading comma, so items "S1" and "S2" give ",S1,S2" and a set
                // named A is stored as "A;,S1,S2/".
                foreach(object item in listBox2.Items) { json = json + "," + item.ToString(); }
                // Either check can show a message, but nothing is written unless the name is
                // non-empty and at least one schedule is listed; the transaction is committed
                // either way.
                if(tbx3.Text == "") { MessageBox.Show(TR.GT("Имя набора спецификаций не введено")); }
                if(listBox2.Items.Count == 0) { MessageBox.Show(TR.GT("Не были выбраны спецификации для набора спецификаций")); }
                if(tbx3.Text != "" && listBox2.Items.Count != 0) {
                    if(string.IsNullOrEmpty(scheds)) {
                        resScheds = tbx3.Text + ";" + json + "/";
                    } else {
                        // New records go at the end, so the string keeps sets in the order they
                        // were saved, which is also the order the combo box lists them.
                        resScheds = scheds + tbx3.Text + ";" + json + "/";
                    }
                    _entity.Set<string>(field, resScheds);
                    BTP.SetEntity(_entity);
                    MessageBox.Show(TR.GT("Набор ") + tbx3.Text + TR.GT(" сохранен в базе проекта"));
                    // The combo box is refreshed inside the still open transaction, so it already
                    // shows the new name before the commit.
                    UpdateListSchedSets(_doc, comboBox1);
                    tbx3.Text = "";
                }
            }
            transaction.Commit();
        }
    }
    public static void DeleteSet(Document _doc, string nameSet, bool message, ComboBox comboBox1) {
        if(string.IsNullOrEmpty(nameSet)) return;
        using(Transaction transaction = new Transaction(_doc)) {
            transaction.Start("LannoVo" + TR.GT(" Удаление набора спецификаций"));
            Element BTP = HelpEntity.GetBTP(_doc);
            if(BTP != null) {
                Schema schema = HelpEntity.GetScheme(BTP, "StorageSchedule");
                if(schema == null) {
                    schema = CreateEntity.CreateEntityBTP(BTP);
                }
                Entity _entity = BTP.GetEntity(schema);
                Autodesk.Revit.DB.ExtensibleStorage.Field field = schema.GetField("StoryExportExcel");
                string scheds = _entity.Get<string>(field);
                // The trailing slash yields a last empty segment; its name is empty and cannot
                // match nameSet, which the check above requires to be non-empty.
                string[] arrayScheds = scheds.Split('/');
                foreach(string item in arrayScheds) {
                    string name = item.Split(';')[0];
                    // Only the record's text is removed and its slash stays, so "A;,S1/B;,S2/"
                    // without A becomes "/B;,S2/"; the empty segments left behind are skipped by
                    // the readers because their name is empty.
                    if(name == nameSet) scheds = scheds.Replace(item, "");
                }
                _entity.Set<string>(field, scheds);
                BTP.SetEntity(_entity);
                if(message) MessageBox.Show(TR.GT("Набор ") + nameSet + TR.GT(" удален из базы проекта"));
                UpdateListSchedSets(_doc, comboBox1);
                comboBox1.Text = "";
            }
            transaction.Commit();
        }
    }
    public static void UpdateListSchedSets(Document _doc, ComboBox comboBox1) {
        Element BTP = HelpEntity.GetBTP(_doc);
        if(BTP != null) {
            comboBox1.Items.Clear();
            Schema schema = HelpEntity.GetScheme(BTP, "StorageSchedule");
            if(schema == null) {
                schema = CreateEntity.CreateEntityBTP(BTP);
            }
            Entity _entity = BTP.GetEntity(schema);
            Autodesk.Revit.DB.ExtensibleStorage.Field field = schema.GetField("StoryExportExcel");
            // When the schema exists without this field, the schema and every entity of it are
            // erased and a fresh one is created, so the combo box stays empty for this call.
            if(field != null) {
                string scheds = _entity.Get<string>(field);
                string[] arrayScheds = scheds.Split('/');
                foreach(string item in arrayScheds) {
                    string name = item.Split(';')[0];
                    // Empty names come from the trailing slash and from slashes left behind by
                    // DeleteSet.
                    if(!string.IsNullOrEmpty(name)) {
                        comboBox1.Items.Add(name);
                    }
                }
            } else {
                _doc.EraseSchemaAndAllEntities(schema);
                schema = CreateEntity.CreateEntityBTP(BTP);
            }
        }
    }
    public static void comboBox1_SelectedIndexChanged(Document _doc, TextBox tbx3, ListBox listBox1, ListBox listBox2, ComboBox comboBox1, List<string> ViewSchedulesNames) {
        // listBox1 is first filled with every schedule and later refilled with only those outside
        // the chosen set; without a storage element only this first fill remains.
        listBox1.Items.Clear();
        listBox1.Items.AddRange(ViewSchedulesNames.ToArray());
        listBox2.Items.Clear();
        Element BTP = HelpEntity.GetBTP(_doc);
        if(BTP != null) {
            Schema schema = HelpEntity.GetScheme(BTP, "StorageSchedule");
            if(schema == null) {
                schema = CreateEntity.CreateEntityBTP(BTP);
            }
            Entity _entity = BTP.GetEntity(schema);
            Autodesk.Revit.DB.ExtensibleStorage.Field field = schema.GetField("StoryExportExcel");
            string scheds = _entity.Get<string>(field);
            string[] arrayScheds = scheds.Split('/');
            foreach(string item in arrayScheds) {
                string name = item.Split(';')[0];
                if(!string.IsNullOrEmpty(name) && name == comboBox1.Text) {
                    // Index 1 is the part after the semicolon, whose leading comma yields an empty
                    // first entry; only entries found in ViewSchedulesNames are added.
                    string[] arraySet = item.Split(';')[1].Split(',');
                    foreach(string ss in arraySet) {
                        if(ViewSchedulesNames.Contains(ss)) listBox2.Items.Add(ss);
                    }
                }
            }
            listBox1.Items.Clear();
            foreach(string item in ViewSchedulesNames) {
                if(!listBox2.Items.Contains(item)) listBox1.Items.Add(item);
            }
        }
        // Copying the set name into the name box means saving again overwrites this set through
        // the delete step in btnSaveSet_Click.
        tbx3.Text = comboBox1.Text;
    }
}
}
