using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Сбор списка помещений в отделку: разделитель номеров, стадия, секция (параметр элементов), по уровням или по всей модели.
    /// Разделитель хранится под тем же ключом, что читает ведомость отделки
    /// </summary>
    public partial class AssemblyRoomFinishingFrm : BimForm
    {
        public AssemblyRoomFinishingFrm(Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbxStadia.Items.Add(TR.GT("Все стадии"));
            cbxStadia.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(Phase)).Select(x => x.Name).ToArray());
            cbxParametersRooms.Items.AddRange(GetAnything.GetUniqParametersSelectCategories(doc,
                new List<BuiltInCategory>() { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_Ceilings },
                new List<StorageType>() { StorageType.String }, false).ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            textBox1.Text = config.Read("AssemblyRoomFinishingFrmtbx1", ",");
            string stadia = config.Read("AssemblyRoomFinishingFrmcbxStadia", TR.GT("Все стадии"));
            cbxStadia.Text = cbxStadia.Items.Contains(stadia) ? stadia : TR.GT("Все стадии");
            chbxrbtSection.Checked = config.Read("AssemblyRoomFinishingFrmchbxrbtSection", "Нет") == "Да";
            cbxParametersRooms.Text = config.Read("AssemblyRoomFinishingFrmcbxParametersRooms", "");
            if (config.Read("AssemblyRoomFinishingFrmrbt1", "Да") == "Да") rbt1.Checked = true; else rbt2.Checked = true;

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("AssemblyRoomFinishingFrmtbx1", textBox1.Text);
                config.Write("AssemblyRoomFinishingFrmcbxStadia", cbxStadia.Text);
                config.Write("AssemblyRoomFinishingFrmchbxrbtSection", chbxrbtSection.Checked ? "Да" : "Нет");
                config.Write("AssemblyRoomFinishingFrmcbxParametersRooms", cbxParametersRooms.Text);
                config.Write("AssemblyRoomFinishingFrmrbt1", rbt1.Checked ? "Да" : "Нет");
            };
        }
    }
}
