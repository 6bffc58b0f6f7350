using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Выбор параметров отверстий, которые UpdateGroup переносит из модели-задания (ключ "FrmSelectParameters", имена через "###")
    /// </summary>
    public partial class FrmSelectParameters : BimForm
    {
        public FrmSelectParameters(Document doc, string path)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            List<string> names = GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory> { BuiltInCategory.OST_GenericModel },
                new List<StorageType> { StorageType.String, StorageType.Double, StorageType.Integer }, false, false, true);
            List<string> selected = new GARDELIX.Config("").Read("FrmSelectParameters", "").Split(new[] { "###" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string n in names)
                chlbxParams.Items.Add(n, selected.Contains(n));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            new GARDELIX.Config("").Write("FrmSelectParameters", string.Join("###", chlbxParams.CheckedItems.Cast<string>()));
        }
    }
}
