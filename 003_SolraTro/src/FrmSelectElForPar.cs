/*
 * Fills a read-only grid with every parameter of an element together with its type's parameters,
 * one row per parameter with its name and value, sorted by name.
 */
using System.Windows.Forms;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using GARDELIX;

namespace SolraTro
{
    public partial class FrmSelectElForPar : BimForm
    {
        public FrmSelectElForPar(Element el)
        {
            InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            List<Parameter> pars = el.Parameters.Cast<Parameter>().ToList();
            Element typeProperty = el.Document.GetElement(el.GetTypeId());
            // Elements without a type add nothing here.
            if (typeProperty != null) pars.AddRange(typeProperty.Parameters.Cast<Parameter>().ToList().ToArray()); // добавляем параметры типоразмера
            pars = pars.OrderBy(x => x.Definition.Name).ToList(); // сортируем параметры в алфавитном порядке
            for (int i = 0; i < pars.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = pars[i].Definition.Name;
                FilterElementsHelper filterElementsHelper = new FilterElementsHelper();
                // Values come from FilterElementsHelper.GetValueParam, created again for each row.
                dgv1.Rows[i].Cells[1].Value = filterElementsHelper.GetValueParam(pars[i]);
            }
            Config config;
            config = new Config("");
        }
    }
}
