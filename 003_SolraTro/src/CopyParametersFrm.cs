using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Копия из другого открытого семейства: параметры пользователя, материалы и образцы линий
    /// </summary>
    public partial class CopyParametersFrm : BimForm
    {
        public Document copyParameterSelectDoc;
        List<Document> ListDocs;

        public CopyParametersFrm(UIApplication uiapp)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            string activeTitle = uiapp.ActiveUIDocument.Document.Title;
            ListDocs = uiapp.Application.Documents.Cast<Document>().Where(x => x.IsFamilyDocument && x.Title != activeTitle).ToList();
            cbxDocs.Items.AddRange(ListDocs.Select(x => x.Title).ToArray());
            cbxDocs.SelectedIndexChanged += (sender, e) => FillLists(ListDocs[cbxDocs.SelectedIndex]);
            if (cbxDocs.Items.Count > 0) cbxDocs.SelectedIndex = 0;
            FormClosing += (sender, e) =>
            {
                Config config = new Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        private void FillLists(Document doc)
        {
            copyParameterSelectDoc = doc;
            Fill(clbx1, doc.FamilyManager.GetParameters().Where(x => ((InternalDefinition)x.Definition).BuiltInParameter == BuiltInParameter.INVALID).Select(x => x.Definition.Name));
            Fill(clbx2, new FilteredElementCollector(doc).OfClass(typeof(Material)).Select(x => x.Name));
            Fill(clbx3, new FilteredElementCollector(doc).OfClass(typeof(LinePatternElement)).Select(x => x.Name));
        }

        private static void Fill(CheckedListBox clb, IEnumerable<string> names)
        {
            clb.Items.Clear();
            clb.Items.AddRange(names.Distinct().OrderBy(x => x).ToArray());
        }
    }
}
