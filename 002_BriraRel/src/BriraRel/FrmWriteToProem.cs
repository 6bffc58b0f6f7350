using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Параметр стены (экземпляра или типа) и параметр проема, в который пишется его значение; двери и/или окна.
    /// Выбор хранится в GARDELIX.Config
    /// </summary>
    public partial class FrmWriteToProem : BimForm
    {
        public FrmWriteToProem(Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            List<StorageType> storage = new List<StorageType>() { StorageType.String, StorageType.Double, StorageType.Integer };
            cbxWallParameter.Items.AddRange(GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_Walls }, storage, true).ToArray());
            cbxProemParameters.Items.AddRange(GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_Doors, BuiltInCategory.OST_Windows }, storage, false).ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            string wallPar = config.Read("FrmWriteToProemcbxWallParameter", "");
            if (cbxWallParameter.Items.Contains(wallPar)) cbxWallParameter.Text = wallPar;
            string proemPar = config.Read("FrmWriteToProemcbxProemParameters", "");
            if (cbxProemParameters.Items.Contains(proemPar)) cbxProemParameters.Text = proemPar;
            chbxDoor.Checked = config.Read("FrmWriteToProemchbxDoor", "Да") == "Да";
            chbxWindow.Checked = config.Read("FrmWriteToProemchbxWindow", "Да") == "Да";

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmWriteToProemcbxWallParameter", cbxWallParameter.Text);
                config.Write("FrmWriteToProemcbxProemParameters", cbxProemParameters.Text);
                config.Write("FrmWriteToProemchbxDoor", chbxDoor.Checked ? "Да" : "Нет");
                config.Write("FrmWriteToProemchbxWindow", chbxWindow.Checked ? "Да" : "Нет");
            };
        }
    }
}
