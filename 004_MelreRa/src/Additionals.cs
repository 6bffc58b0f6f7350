/*
 * Binds a text shared parameter, chosen by name, as an instance parameter to the model categories
 * in use in a Revit document. Then it sets that parameter to vary between group instances.
 * GetParameter reads the shared parameter file and either extends an existing binding or adds a
 * new one. It then hands the parameter's GUID to SetInstanceParamVaryBetweenGroupsBehaviour.
 * Binding changes in Revit need an open transaction, so callers must run this inside one.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using TextBox = System.Windows.Controls.TextBox;

namespace MelreRa
{
    /// <summary>
    /// Holds a name together with a list of string values.
    /// </summary>
    public class InfoGroupingFolder
    {
        public string nameParar;
        public List<string> values;
        public InfoGroupingFolder(string nameParar, List<string> values)
        {
            this.nameParar = nameParar;
            this.values = values;
        }
    }
    public static class HelpParFilterSystem
    {
        /// <summary>
        /// Returns early with a message if there is no shared parameter file or parName is empty.
        /// ParFilter is only assigned when a SharedParameterElement with that name exists;
        /// otherwise it keeps the caller's value.
        /// </summary>
        public static void GetParameter(string parName, ref ParameterElement ParFilter, Document doc)
        {
            // Non-type elements whose model category accepts bound parameters and subcategories,
            // excluding one category by its id; their categories become the binding targets.
            List<Autodesk.Revit.DB.Element> listEl = (from x in (from x in new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements().ToList() where x.Category != null && x.Category.CategoryType == CategoryType.Model && x.Category.AllowsBoundParameters && x.Category.CanAddSubcategory && x.Category.Id.ToString() != "-2008107" select x).ToList() select x).ToList<Autodesk.Revit.DB.Element>();
            List<Autodesk.Revit.DB.Category> listCategs = (from x in (from x in listEl select x.Category).Distinct() select x).ToList<Autodesk.Revit.DB.Category>();
            List<string> categoriesNames = (from x in (from x in listCategs select x.Name).Distinct() select x).ToList<string>();
            categoriesNames.Sort(new NameComparer());
            // The loops below read the Groups of the shared parameter file; without one the
            // method shows a message and returns.
            DefinitionFile sharedParFile = doc.Application.OpenSharedParameterFile();
            if (sharedParFile == null) { MessageBox.Show(TR.GT("Файл общих параметров не задан"), TR.GT("Сообщение")); return; }
            CategorySet categorySet = doc.Application.Create.NewCategorySet();
            // Categories are re-fetched from the document by id before being added to the set used
            // for both the extended and the new binding.
            foreach (Autodesk.Revit.DB.Category category in listCategs)
                if (category.AllowsBoundParameters) categorySet.Insert(Autodesk.Revit.DB.Category.GetCategory(doc, category.Id));

            if (string.IsNullOrEmpty(parName)) { MessageBox.Show(TR.GT("Не выбран текстовый параметр для фильтрации по системе"), TR.GT("Сообщение")); return; }
            // The first text definition named parName ends the search. If the document already
            // binds it, only the missing categories are added to the existing binding. An
            // exception while walking the bindings is swallowed and leaves isBound false, so a
            // fresh instance binding under the Data group is inserted instead. If no text
            // definition matches, a message is shown and nothing is bound.
            bool isBound = false; bool isDefined = false;foreach(DefinitionGroup group in sharedParFile.Groups){foreach(Definition definition in group.Definitions){if(definition.GetDataType() == SpecTypeId.String.Text){if(definition.Name == parName)
            {DefinitionBindingMapIterator iterator = doc.ParameterBindings.ForwardIterator();try{while (iterator.MoveNext()){Definition def = iterator.Key;if (def.Name == definition.Name){ElementBinding elBinds = (ElementBinding)iterator.Current;CategorySet catSetOld = elBinds.Categories;foreach (Autodesk.Revit.DB.Category cat in categorySet)if (!catSetOld.Contains(cat)) elBinds.Categories.Insert(cat);doc.ParameterBindings.ReInsert(def, elBinds);isBound = true;break;}}}catch{} isDefined = true;break;}} if(isDefined) {break;}}} if(!isBound){DefinitionGroup newDefinitionGroup = null;foreach(DefinitionGroup group in sharedParFile.Groups){foreach(Definition definition in group.Definitions){if(definition.GetDataType() == SpecTypeId.String.Text){if(definition.Name == parName){newDefinitionGroup = group;break;}}}}if(newDefinitionGroup == null){MessageBox.Show(TR.GT("Параметр ") + parName + TR.GT(" не был найден в файле общих параметров")); return;} Definition newDefinition = newDefinitionGroup.Definitions[parName]; InstanceBinding binding = doc.Application.Create.NewInstanceBinding(categorySet); bool add = doc.ParameterBindings.Insert(newDefinition, binding, GroupTypeId.Data);}
            // Matching is by definition name, so the first shared parameter element with that name
            // supplies both the GUID and ParFilter.
            Guid parGuid = new Guid();var elements = new FilteredElementCollector(doc).OfClass(typeof (SharedParameterElement)).WhereElementIsNotElementType().ToElements();foreach(Element element in elements){SharedParameterElement el = element as SharedParameterElement;if(el.GetDefinition().Name == parName){parGuid = el.GuidValue;ParFilter = el;break;}}
            SetInstanceParamVaryBetweenGroupsBehaviour(doc, parGuid, true);
        }

        /// <summary>
        /// Does nothing if no shared parameter element has the GUID, and swallows any exception
        /// from the lookup or the change.
        /// </summary>
        public static void SetInstanceParamVaryBetweenGroupsBehaviour(Document doc, Guid guid, bool allowVaryBetweenGroups = true)
        {try{
            // Find the shared parameter element in the document by its GUID.
            SharedParameterElement sharedParamTargetElements = SharedParameterElement.Lookup(doc, guid);if(sharedParamTargetElements == null) {return;}
            // Get the internal definition of the shared parameter element (need InternalDef).
            InternalDefinition paramDefToChange = sharedParamTargetElements.GetDefinition();
            // Check if the parameter already has the requested value, if not set it.
            if (paramDefToChange.VariesAcrossGroups != allowVaryBetweenGroups)
                // Set the property to the InternalDefinition of the shared parameter
                paramDefToChange.SetAllowVaryBetweenGroups(doc, allowVaryBetweenGroups);}
            catch {}
        }



        }
}
