/*
 * Stores named print sets in extensible storage on the element returned by HelpEntity.GetBTP, in
 * the single string field "StoryPDFSets" of a schema named "StoryPDF". Each record ends with '/'
 * and has the form "name;entry$entry", where an entry is "model%sheet set". Host model entries use
 * TR.GT("Текущая модель") as the model part. UpdateListSchedSets lists the record names in a combo
 * box, DeleteSet removes records by name, SaveSet replaces a record with the form's current
 * checks, and SelectSet restores the checks from a record. The schema is created on first use when
 * the element has none.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Windows.Forms;
using Autodesk.Revit.DB.ExtensibleStorage;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
namespace LannoVo
{
    public static class SaveSetPDFHelper
    {
        /// <summary>
        /// When GetBTP returns null the combo box is left as it is; otherwise it is cleared and
        /// refilled with every record name.
        /// </summary>
        public static void UpdateListSchedSets(Document _doc, ComboBox comboBox)
        {

            Element Element = HelpEntity.GetBTP(_doc);
            if (Element != null)
            {
                comboBox.Items.Clear();

                Schema schema = HelpEntity.GetScheme(Element, "StoryPDF");
                if (schema == null)
                {
                    // A missing schema is created inside a transaction because
                    // CreateEntityBTPforPDF writes an entity to the element.
                    using (Transaction t = new Transaction(_doc))
                    {
                        t.Start("LannoVo" + TR.GT(" Запись набора для печати ПДФ"));
                        schema = CreateEntityBTPforPDF(Element);
                        t.Commit();
                    }
                }
                Entity en = Element.GetEntity(schema);

                Field fieldKey = schema.GetField("StoryPDFSets");
                string data = en.Get<string>(fieldKey);
                // For example, "S1;a%b/S2;c%d/" splits into "S1;a%b", "S2;c%d" and a trailing
                // empty piece. The empty piece gives an empty name and is skipped.
                string[] datas = data.Split('/');
                foreach (string d in datas)
                {
                    string name = d.Split(';')[0];
                    if (!string.IsNullOrEmpty(name))
                        comboBox.Items.Add(name);

                }

            }
        }

        /// <summary>
        /// Removes every record whose name equals the text box value, then refreshes the combo box.
        /// A message of 1 shows a confirmation; SaveSet passes 0 to stay silent.
        /// </summary>
        public static void DeleteSet(int message, Document _doc, TextBox tbx1, ComboBox comboBox)
        {

            using (Transaction t = new Transaction(_doc))
            {
                t.Start("LannoVo" + TR.GT(" Удаление набора спецификаций"));

                string name = tbx1.Text;

                Element Element = HelpEntity.GetBTP(_doc);
                if (Element != null)
                {

                    Schema schema = HelpEntity.GetScheme(Element, "StoryPDF");

                    if (schema == null)
                        schema = CreateEntityBTPforPDF(Element);

                    Entity en = Element.GetEntity(schema);
                    Field fieldKey = schema.GetField("StoryPDFSets");
                    string data = en.Get<string>(fieldKey);
                    string[] datas = data.Split('/');

                    foreach (string d in datas)
                    {
                        string _name = d.Split(';')[0];
                        if (!string.IsNullOrEmpty(_name))
                            if (_name == (tbx1).Text)
                            {
                                // Only the record text is removed, and its '/' separator stays.
                                // For example, deleting S1 from "S1;x/S2;y/" leaves "/S2;y/", and
                                // readers skip the empty piece.
                                data = data.Replace(d, "");

                            }
                    }
                    en.Set<string>(fieldKey, data);
                    Element.SetEntity(en);

                    if (message == 1)
                        MessageBox.Show(TR.GT("Набор ") + (tbx1).Text + TR.GT(" удален из базы проекта"));

                    (comboBox).Text = "";

                }

                t.Commit();
            }

            // The refresh runs after the transaction has been committed.
            UpdateListSchedSets(_doc, comboBox);
        }

        /// <summary>
        /// Saves the form's checked sheet sets under the name in the text box, replacing any
        /// existing record with that name. It then clears the text box and refreshes the combo box.
        /// </summary>
        public static void SaveSet(Document _doc, TextBox tbx1, ComboBox comboBox, CheckedListBox chlb1, TreeView tvw1)
        {
            Element Element = HelpEntity.GetBTP(_doc);
            Schema schema = HelpEntity.GetScheme(Element, "StoryPDF");
            if (Element != null)
            {

                if (schema == null)
                    schema = CreateEntityBTPforPDF(Element);

                // DeleteSet runs in its own transaction first, so the data read below no longer
                // holds the old record. Saving "S1" twice therefore leaves a single record.
                DeleteSet(0, _doc, tbx1, comboBox);

                using (Transaction t = new Transaction(_doc))
                {
                    t.Start("LannoVo" + TR.GT(" Запись набора листов"));

                    Entity en = Element.GetEntity(schema);
                    Field fieldKey = schema.GetField("StoryPDFSets");
                    string data = en.Get<string>(fieldKey);
                    string my = "";
                    string listelem = "";

                    for (int i = 0; i <= chlb1.Items.Count - 1; i++)
                    {
                        if (chlb1.GetItemChecked(i))
                        {
                            // Entries are joined with '$', and each host item is prefixed with the
                            // host label and '%'. For example, host set "Set A" plus link "L1"
                            // with set "Sheets" gives "<host label>%Set A$L1%Sheets".
                            if (listelem == "")
                            {
                                listelem = TR.GT("Текущая модель") + "%" + chlb1.Items[i].ToString();
                            }
                            else
                            {
                                listelem = listelem + "$" + TR.GT("Текущая модель") + "%" + chlb1.Items[i].ToString();
                            }
                        }
                    }

                    var list = HelpForms.GetAllNodes(tvw1);
                    foreach (TreeNode Node in list)
                    {
                        if (Node.Checked)
                        {

                            if (listelem == "")
                            {
                                // Nodes without a parent are never written. A checked child node
                                // is written under its immediate parent's text.
                                if (Node.Parent != null)
                                    listelem = ((Node.Parent).Text + "%" + (Node.Text));
                            }
                            else
                            {
                                if (Node.Parent != null)
                                    listelem = listelem + "$" + ((Node.Parent).Text + "%" + (Node.Text));
                            }
                        }
                    }

                    // The new record is appended with its closing '/', matching the format that
                    // the readers split on.
                    my = data + (tbx1).Text + ";" + listelem + "/";
                    en.Set<string>(fieldKey, my);
                    Element.SetEntity(en);

                    MessageBox.Show(TR.GT("Набор ") + (tbx1).Text + TR.GT(" сохранен в базе проекта"));

                    (tbx1).Text = "";

                    t.Commit();
                    UpdateListSchedSets(_doc, (comboBox));
                }
                (comboBox).Text = (tbx1).Text;
            }


        }
        /// <summary>
        /// Builds a schema with a new random GUID, the name "StoryPDF", public read access and one
        /// string field. It then attaches an entity with an empty value to the element. The
        /// element's document must have an open transaction, because SetEntity modifies the
        /// element.
        /// </summary>
        public static Schema CreateEntityBTPforPDF(Element Element)
        {
            Guid schemaGuid = System.Guid.NewGuid();
            SchemaBuilder schemaBuilder = new SchemaBuilder(schemaGuid);
            schemaBuilder.SetReadAccessLevel(Autodesk.Revit.DB.ExtensibleStorage.AccessLevel.Public);
            FieldBuilder fieldBuilder = schemaBuilder.AddSimpleField("StoryPDFSets", typeof(string));
            schemaBuilder.SetSchemaName("StoryPDF");
            Schema schema = schemaBuilder.Finish();
            Entity entity = new Entity(schema);
            Field field = schema.GetField("StoryPDFSets");
            entity.Set<string>(field, "");
            Element.SetEntity(entity);

            return schema;

        }

        /// <summary>
        /// Copies the combo box text to the text box and unchecks every tree node and checklist
        /// item. It then re-checks the entries of the record whose name equals the combo box's
        /// selected item.
        /// </summary>
        public static void SelectSet(ComboBox comboBox1, TextBox tbx1, TreeView tvw1, CheckedListBox chlb1, Document _doc)
        {
            (tbx1).Text = (comboBox1).Text;
            tvw1.CollapseAll();
            var list = HelpForms.GetAllNodes(tvw1);
            foreach (TreeNode Node in list)
                Node.Checked = false;
            for (int i = 0; i <= chlb1.Items.Count - 1; i++)
            {

                chlb1.SetItemChecked(i, false);
                chlb1.GetItemChecked(i);

            }

            Element Element = HelpEntity.GetBTP(_doc);
            if (Element != null)
            {
                Schema schema = HelpEntity.GetScheme(Element, "StoryPDF");
                if (schema == null)
                    schema = CreateEntityBTPforPDF(Element);

                Entity en = Element.GetEntity(schema);

                Field fieldKey = schema.GetField("StoryPDFSets");
                string data = en.Get<string>(fieldKey);
                string[] datas = data.Split('/');

                foreach (string d in datas)
                {
                    string nameSet = d.Split(';')[0];
                    if (!string.IsNullOrEmpty(nameSet))
                        if (nameSet == ((comboBox1).SelectedItem.ToString()))
                        {
                            // Only entries that split into exactly two parts on '%' are applied;
                            // other entries are ignored.
                            string[] dClear = d.Split(';')[1].Split('$');
                            foreach (string c in dClear)
                            {
                                if (c.Split('%').Length == 2)
                                {

                                    string name1 = c.Split('%')[0];
                                    string name2 = c.Split('%')[1];
                                    // Entries with the host label check every checklist item with
                                    // the same text. Other entries check the nodes named name2
                                    // found by GetAllNodes under the root node named name1, and
                                    // each match is passed to HelpForms.exp.
                                    if (name1 == TR.GT("Текущая модель"))
                                    {
                                        for (int i = 0; i <= chlb1.Items.Count - 1; i++)
                                        {
                                            if (chlb1.Items[i].ToString() == name2)
                                                chlb1.SetItemChecked(i, true);
                                        }

                                    }
                                    else
                                    {
                                        foreach (TreeNode Node in tvw1.Nodes)
                                        {
                                            if (Node.Text == name1)
                                            {
                                                var list1 = HelpForms.GetAllNodes(Node);
                                                foreach (TreeNode Node1 in list1)
                                                {
                                                    if (Node1.Text == name2)
                                                    {
                                                        Node1.Checked = true;

                                                        HelpForms.exp(Node1);

                                                    }
                                                }

                                            }
                                        }


                                    }
                                }
                            }
                        }
                }
            }
        }

    }


}
