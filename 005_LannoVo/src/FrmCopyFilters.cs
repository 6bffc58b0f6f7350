using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARDELIX;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Форма для копирования фильтров вида
    /// </summary>
    /// 
    public partial class FrmCopyFilters : BimForm
    {
        Document doc;
        /// <summary>
        /// cbx1 lists, sorted by name, only non-template views with at least one filter. Views
        /// sharing a name show as repeated entries, and GetView in CopyFilters resolves any of them
        /// to the first match.
        /// </summary>
        public FrmCopyFilters(Document _doc)
        {
            // Must match the designer ClientSize of 284 x 457.
            this._designerSize = new Size(284, 457);
            InitializeComponent();
            // KeyPreview is set in the designer, so this handler sees keys pressed in any control.
            this.KeyDown += (object sender, KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this);

            this.btnYouTube.Click += (object sender, EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (object sender, EventArgs e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            this.btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
            // Grey images replace the designer's colour ones at start.
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            chbx1.CheckedChanged += (object sender, EventArgs e) => HelpForms.cbx1_CheckedChanged(chbx1,chlbx1);
            this.Location = HelpForms.Position();

            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (object sender, EventArgs e) => HelpForms.OpenInstruction(namePlug);
            // Runs after all controls exist but before the lists are filled, so it never sees the
            // view and filter names added below.
            TR.TranslateForm(this);
            doc = _doc;
            Config cfg = new Config("");

            // Получаем представления (View) из коллекции FilteredElementCollector.
            IList<Element> services = new FilteredElementCollector(doc).
              OfCategory(BuiltInCategory.OST_Views).WhereElementIsNotElementType().ToElements();

            // Фильтруем представления, отбрасывая типы представлений и другие элементы.
            // Проверяем, что элемент является представлением (View) и не является шаблоном.
            // Затем добавляем название каждого представления в список.
            List<string> listString = services.Where(x => x is View)
                .Select(x => x as View).Where(x => !x.IsTemplate).
                Where(x => x.GetFilters().Count != 0).
                Select(x => x.Name).ToList();

            // Сортируем полученный список названий представлений в алфавитном порядке.
            listString.Sort();

            // Добавляем отсортированные названия представлений в ComboBox (cbx1).
            cbx1.Items.AddRange(listString.ToArray());

        }

        /// <summary>
        /// Saves the window position under keys X and Y whenever the form closes, whatever the
        /// dialog result.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config cfg = new Config("");
            cfg.Write("X", this.Location.X.ToString());
            cfg.Write("Y", this.Location.Y.ToString());
        }

        /// <summary>
        /// Rebuilds the filter checklist for the chosen view, so earlier checks are lost. The items
        /// are filter names, which Ok_Click matches back to filter ids by name.
        /// </summary>
        private void cbx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Сначала очищаем текущие элементы в ListBox (chlbx1).
            chlbx1.Items.Clear();

            // Затем получаем все представления (View) из коллекции элементов с помощью FilteredElementCollector.
            IList<Element> services = new FilteredElementCollector(doc).
              OfCategory(BuiltInCategory.OST_Views).WhereElementIsNotElementType().ToElements();

            // Фильтруем представления, оставляя только не шаблоны, которые имеют фильтры.
            // Повторно фильтруем представления, чтобы найти выбранное представление.
            View element2 = services.Where(x => x is View)
                .Select(x => x as View).Where(x => !x.IsTemplate).
                Where(x => x.GetFilters().Count != 0).
                Where(x => x.Name == cbx1.Text).FirstOrDefault();

            // Проверяем, найдено ли представление.
            if (element2 != null)
            {
                // Получаем список идентификаторов фильтров (ElementId) для найденного представления.
                // Преобразуем эти идентификаторы в названия фильтров.
                List<string> listString = element2.
                   GetFilters().Select(x => doc.GetElement(x).Name).ToList();

                // Сортируем полученный список названий фильтров в алфавитном порядке.
                listString.Sort();

                // Добавляем отсортированные названия фильтров в CheckedListBox (chlbx1).
                chlbx1.Items.AddRange(listString.ToArray());
            }

        }
    }
}
