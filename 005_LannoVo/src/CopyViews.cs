/*
 * Revit command that duplicates the selected non-sheet views in one transaction. It can rename
 * each copy by a find-and-replace on the source name and can assign a chosen view template.
 * Execute checks the licence, logs a usage record, collects the selection plus every view and
 * schedule in the document, then shows FrmCopyViews modally. The copying itself happens in
 * Ok_Click, which is attached to the OK button before the dialog opens and reads the doc, views
 * and AllViews fields that Execute fills.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;
using GARDELIX;
using ElriBex;
using Torrefen;

namespace LannoVo
{
	[Transaction(TransactionMode.Manual)]
	public class CopyViews : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			Autodesk.Revit.UI.UIApplication uiapp=commandData.Application;
			uidoc = uiapp.ActiveUIDocument;
			Autodesk.Revit.ApplicationServices.Application application=uiapp.Application;
			doc = uidoc.Document;
			string ss="LannoVo";
			int licRes=LicWorker.IsLicValid(ss);

			// Any licence result other than 1, -1, 2 or 3 shows the activation form and ends the
			// command as Failed before the selection is read.
			if (Math.Abs(licRes)!=1 && licRes!=2 && licRes!=3)
			{

				FActivateN f5=new FActivateN(ss);
				f5.ShowDialog();
				f5.Dispose();
				return Result.Failed;
			}


			StatPlugin stp=new StatPlugin();
			stp.dat=DateTime.Now.Date;
			stp.cnt=1;
			stp.pluginname="1.Общие"+TR.GT(": Копия выбранных видов");
			DBStat.SaveStatPlugin(stp);


			Selection sel=uidoc.Selection;
			ICollection<ElementId> selectedIds=sel.GetElementIds();
			// Keeps only selected elements that resolve to a View and are not sheets; schedules
			// pass this filter because ViewSchedule derives from View.
			views=(from x in (from x in selectedIds
			where doc.GetElement(x)!=null && doc.GetElement(x) is View && !(doc.GetElement(x) is ViewSheet)
			select x).ToList()
			select doc.GetElement(x)).ToList();
			// An empty selection is reported to the user but still returns Succeeded.
			if (views.Count == 0)
			{
				MessageBox.Show(TR.GT("Выберите виды"), TR.GT("Сообщение"), MessageBoxButtons.OK);
				return Result.Succeeded;
			}

			// Views and schedules are collected separately and merged into AllViews, which is used
			// both to name copies and to find the chosen template by name; template names from
			// both sets fill the sorted combo list.
			AllViews=(from x in new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Views).WhereElementIsNotElementType()
                .ToElements()
				select x).ToList();
			List<string> ViewTemplates=(from x in (from x in AllViews
			where x is View && ((View)(object)x).IsTemplate
			select x).ToList()
			select x.Name).ToList();
			List<Element> ss2=(from x in new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Schedules).WhereElementIsNotElementType()
                .ToElements()
				select x).ToList();
			List<string> s2=(from x in (from x in ss2
			where x is ViewSchedule && ((View)(ViewSchedule)(object)x).IsTemplate
			select x).ToList()
			select x.Name).ToList();
			ViewTemplates.AddRange(s2.ToArray());
			ViewTemplates.Sort();
			AllViews.AddRange(ss2.ToArray());

			f1=new FrmCopyViews(ViewTemplates);
			// Ok_Click runs while the modal dialog is open; because btnOk has DialogResult.OK, the
			// form closes after the handler returns.
			f1.btnOk.Click+=Ok_Click;
			f1.ShowDialog();


			bool isDependedView=f1.rbt1.Checked;
			return Result.Succeeded;

		}

		private void Ok_Click(object sender, EventArgs e)
		{
			string s1=f1.tbx1.Text;
			string s2=f1.tbx2.Text;

			View ViewTemplate = null;
			// Empty combo text leaves ViewTemplate null, so no template is applied; otherwise the
			// first template whose name equals the text is used.
			if (!string.IsNullOrEmpty(f1.cmb1.Text))
				ViewTemplate = (from x in AllViews where x is View && ((View)(object)x).IsTemplate && x.Name==f1.cmb1.Text select (View)(object)x).FirstOrDefault<View>();

			using (Transaction trans=new Transaction(doc))
			{
				trans.Start("LannoVo"+TR.GT(" Копия видов"));
				foreach (Element item in views)
				{
					string ViewName=item.Name;
					View view1=(item as View);
					ElementId dublicateId=null;
					if (f1.rbt1.Checked) dublicateId=view1.Duplicate(ViewDuplicateOption.Duplicate);
					if (f1.rbt2.Checked) dublicateId=view1.Duplicate(ViewDuplicateOption.WithDetailing);
					if (f1.rbt3.Checked) dublicateId=view1.Duplicate(ViewDuplicateOption.AsDependent);
					// Renaming happens only when the find text is non-empty. For example, with
					// find A and replace B, a copy of Plan A gets a name built from Plan B,
					// AllViews and the suffix. A failed rename is swallowed and the copy keeps the
					// name Revit gave it.
					if (!string.IsNullOrEmpty(s1))
					{
						try
						{
							doc.GetElement(dublicateId).Name=HelpViews.GetNewName(AllViews, 
								((Element)view1).Name.Replace(s1, s2), TR.GT("_копия"));
						}
						catch
                        {
						}
					}
					View view2 = doc.GetElement(dublicateId) as View;
					if (ViewTemplate!=null)
                    {
						try
						{
							view2.ViewTemplateId = ViewTemplate.Id;
						}
						catch
						{
							MessageBox.Show("Не удалось применить шаблон вида для " + view2.Name);
						}
					}
				}
				trans.Commit();
			}
		}

		private Autodesk.Revit.UI.UIDocument uidoc;

		private Document doc;

		private FrmCopyViews f1;

		List<Element> views=new List<Element>();

		private List<Element> AllViews;
	}
}
