using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace BriraRel
{
    public static class GetParameters
    {
        /// <summary>
        /// Получить список текстовых параметров в заданной категории.
        /// </summary> 
        public static List<String> GetTextParam(Document doc, BuiltInCategory bic)
        {
            // Список всех текстовых параметров
            List<String> textparam = new List<String>();
            List<ElementId> cats = new List<ElementId>();
            // The list holds just one category, so parameters "in common" means every filterable
            // parameter of that category alone.
            cats.Add(doc.Settings.Categories[bic].Id);
            // Получаем все параметры категорий всех общих и системных параметров
            List<ElementId> allparam = (ParameterFilterUtilities
                .GetFilterableParametersInCommon(doc, cats)).ToList();
            // Перебираем все элементы в списке
            foreach (ElementId par in allparam)
            {
                // Проверяем ID параметров (параметры с номером < 0 являются встроенными и пропускаются)
                if (par.Value < 0)
                {
                }
                else
                {
                    // Only non-negative ids reach this line, so the lookup is cast to
                    // ParameterElement to read the parameter's definition and its data type.
                    ParameterElement ee = doc.GetElement(par) as ParameterElement;
                    // The spec must match exactly: only parameters of plain text type are listed,
                    // and other string-like specs are left out.
                    if (ee.GetDefinition().GetDataType() == SpecTypeId.String.Text)
                    {
                        // Добавляем имя параметра в список
                        textparam.Add(doc.GetElement(par).Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            textparam.Sort();
            return textparam;
        }

        /// <summary>
        /// Получить список числовых параметров в заданной категории.
        /// </summary> 
        public static List<String> GetDoubleParam(Document doc, BuiltInCategory bic)
        {
            // Список всех числовых параметров
            List<String> doubleparam = new List<String>();
            List<ElementId> cats = new List<ElementId>();
            cats.Add(doc.Settings.Categories[bic].Id);
            // Получаем все параметры категорий всех общих и системных параметров
            List<ElementId> allparam = (ParameterFilterUtilities
                .GetFilterableParametersInCommon(doc, cats)).ToList();
            // Перебираем все элементы в списке
            foreach (ElementId par in allparam)
            {
                // Проверяем ID параметров (параметры с номером < 0 являются встроенными и пропускаются)
                if (par.Value < 0)
                {
                }
                else
                {
                    ParameterElement ee = doc.GetElement(par) as ParameterElement;
                    // SpecTypeId.Number is the unitless number spec, so length, area and other
                    // measured doubles do not land in this list.
                    if (ee.GetDefinition().GetDataType() == SpecTypeId.Number)
                    {
                        // Добавляем имя параметра в список
                        doubleparam.Add(doc.GetElement(par).Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            doubleparam.Sort();
            return doubleparam;
        }

        /// <summary>
        /// Получить список целых параметров в заданной категории.
        /// </summary> 
        public static List<String> GetIntegerParam(Document doc, BuiltInCategory bic)
        {
            // Список всех целых параметров
            List<String> integerparam = new List<String>();
            List<ElementId> cats = new List<ElementId>();
            cats.Add(doc.Settings.Categories[bic].Id);
            // Получаем все параметры категорий всех общих и системных параметров
            List<ElementId> allparam = (ParameterFilterUtilities
                .GetFilterableParametersInCommon(doc, cats)).ToList();
            // Перебираем все элементы в списке
            foreach (ElementId par in allparam)
            {
                // Проверяем ID параметров (параметры с номером < 0 являются встроенными и пропускаются)
                if (par.Value < 0)
                {
                }
                else
                {
                    ParameterElement ee = doc.GetElement(par) as ParameterElement;
                    // Only parameters with the integer spec are listed.
                    if (ee.GetDefinition().GetDataType() == SpecTypeId.Int.Integer)
                    {
                        // Добавляем имя параметра в список
                        integerparam.Add(doc.GetElement(par).Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            integerparam.Sort();
            return integerparam;
        }
        /// <summary>
        /// Same scan as the text version, but it keeps parameters with the area spec.
        /// </summary>
        public static List<String> GetAreaParam(Document doc, BuiltInCategory bic)
        {
            // Список всех параметров площади
            List<String> areaparam = new List<String>();
            List<ElementId> cats = new List<ElementId>();
            cats.Add(doc.Settings.Categories[bic].Id);
            // Получаем все параметры категорий всех общих и системных параметров
            List<ElementId> allparam = (ParameterFilterUtilities
                .GetFilterableParametersInCommon(doc, cats)).ToList();
            // Перебираем все элементы в списке
            foreach (ElementId par in allparam)
            {
                // Проверяем ID параметров (параметры с номером < 0 являются встроенными и пропускаются)
                if (par.Value < 0)
                {
                }
                else
                {
                    ParameterElement ee = doc.GetElement(par) as ParameterElement;
                    if (ee.GetDefinition().GetDataType() == SpecTypeId.Area)
                    {
                        // Добавляем имя параметра в список
                        areaparam.Add(doc.GetElement(par).Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            areaparam.Sort();
            return areaparam;
        }
        /// <summary>
        /// Same scan as the text version, but it keeps parameters with the length spec.
        /// </summary>
        public static List<String> GetLengthParam(Document doc, BuiltInCategory bic)
        {
            // Список всех параметров длины
            List<String> lengthparam = new List<String>();
            List<ElementId> cats = new List<ElementId>();
            cats.Add(doc.Settings.Categories[bic].Id);
            // Получаем все параметры категорий всех общих и системных параметров
            List<ElementId> allparam = (ParameterFilterUtilities
                .GetFilterableParametersInCommon(doc, cats)).ToList();
            // Перебираем все элементы в списке
            foreach (ElementId par in allparam)
            {
                // Проверяем ID параметров (параметры с номером < 0 являются встроенными и пропускаются)
                if (par.Value < 0)
                {
                }
                else
                {
                    ParameterElement ee = doc.GetElement(par) as ParameterElement;
                    if (ee.GetDefinition().GetDataType() == SpecTypeId.Length)
                    {
                        // Добавляем имя параметра в список
                        lengthparam.Add(doc.GetElement(par).Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            lengthparam.Sort();
            return lengthparam;
        }
        public static List<String> GetLengthParamFromFamily(Document doc, FamilyInstance fam)
        {
            // Список всех параметров длины
            List<String> lengthparam = new List<String>();
            // Получаем все параметры экземпляра семейства

            foreach (Parameter par in fam.Parameters)
            {
                // An element can expose several parameters with the same name, so each name goes
                // into the result only once. The check runs before the type test, which leaves the
                // result the same but avoids reading the data type again for a name already
                // listed.
                if (!lengthparam.Contains(par.Definition.Name))
                {
                    // Both instance and type-level parameters that an instance exposes are walked
                    // here, and only those with the length spec are kept.
                    if (par.Definition.GetDataType() == SpecTypeId.Length)
                    {
                        lengthparam.Add(par.Definition.Name);
                    }
                }
            }

            // Сортируем список параметров в алфавитном порядке
            lengthparam.Sort();
            return lengthparam;
        }

        public static List<String> GetNumberParamFromFamily(Document doc, FamilyInstance fam)
        {
            // Список всех числовых параметров
            List<String> Numberparam = new List<String>();
            // Получаем все параметры экземпляра семейства
            
            foreach (Parameter par in fam.Parameters)
            {
                // Duplicate names are dropped in the same way as in the length version.
                if (!Numberparam.Contains(par.Definition.Name))
                {
                    if (par.Definition.GetDataType() == SpecTypeId.Number)
                    {
                        Numberparam.Add(par.Definition.Name);
                    }
                }
            }

            // Сортируем список параметров в алфавитном порядке
            Numberparam.Sort();
            return Numberparam;
        }

        /// <summary>
        /// This filter goes by storage type, not spec, so it is broader than the spec-based
        /// methods. Length, area, angle, plain numbers and any other value stored as a double all
        /// pass it.
        /// </summary>
        public static List<String> GetDoubleParamFromFamily(FamilyInstance fam)
        {
            // Список всех параметров с вещественным значением
            List<String> doubleparam = new List<String>();
            // Получаем все параметры экземпляра семейства

            foreach (Parameter par in fam.Parameters)
            {
                if (!doubleparam.Contains(par.Definition.Name))
                {
                    // A parameter counts here if its value is stored as a double, whatever unit it
                    // carries.
                    if (par.StorageType == StorageType.Double)
                    {
                        doubleparam.Add(par.Definition.Name);
                    }
                }
            }
            
            // Сортируем список параметров в алфавитном порядке
            doubleparam.Sort();
            return doubleparam;
        }

        public static List<String> GetTextParamFromFamily(Document doc, FamilyInstance fam)
        {
            // Список всех текстовых параметров
            List<String> textparam = new List<String>();
            // Получаем все параметры экземпляра семейства

            foreach (Parameter par in fam.Parameters)
            {
                // Duplicate names are dropped. A name is listed only when its parameter has the
                // plain text spec.
                if (!textparam.Contains(par.Definition.Name))
                {
                    if (par.Definition.GetDataType() == SpecTypeId.String.Text)
                    {
                        textparam.Add(par.Definition.Name);
                    }
                }
            }

            // Сортируем список параметров в алфавитном порядке
            textparam.Sort();
            
            return textparam;
        }
        /// <summary>
        /// This returns one merged list of instance and type length parameters. Nothing records
        /// which level each name came from.
        /// </summary>
        public static List<String> GetLengthParamFromFamilyInsAndType(Document doc, FamilyInstance fam)
        {
            // Список всех параметров длины
            List<String> lengthparam = new List<String>();
            // Получаем все параметры экземпляра семейства

            foreach (Parameter par in fam.Parameters)
            {
                if (!lengthparam.Contains(par.Definition.Name))
                {
                    if (par.Definition.GetDataType() == SpecTypeId.Length)
                    {
                        lengthparam.Add(par.Definition.Name);
                    }
                }
            }
            // Получаем все параметры типа семейства
            FamilySymbol fs = fam.Symbol;
            // The type's parameters are scanned after the instance's. A name that was already
            // collected from the instance is not added again, so a name shared by both levels
            // shows up once.
            foreach (Parameter par in fs.Parameters)
            {
                if (!lengthparam.Contains(par.Definition.Name))
                {
                    if (par.Definition.GetDataType() == SpecTypeId.Length)
                    {
                        lengthparam.Add(par.Definition.Name);
                    }
                }
            }
            // Сортируем список параметров в алфавитном порядке
            lengthparam.Sort();
            return lengthparam;
        }
        //Для выделения параметров по ФОПу
        public static List<Definition> GetParametersFromFOP(Document doc)
        {
            List<SharedParametersFromFOP> paramnames = new List<SharedParametersFromFOP>();
            DefinitionFile defFile = null;
            try
            {
                // Any exception from opening the shared parameter file is swallowed, so a failure
                // to open it is handled the same way as having no file attached.
                defFile = doc.Application.OpenSharedParameterFile();
            }
            catch { }

            // The warning does not stop the method. With no file it goes on and returns an empty
            // list.
            if (defFile == null) System.Windows.Forms.MessageBox.Show(TR.GT("Не подключен файл общих параметров. Подключите его к проекту."));

            if (defFile != null)
            {
                // Definitions from all groups are collected into one flat list, so the group
                // structure is lost. The same name in two groups gives two entries.
                foreach (DefinitionGroup dg in defFile.Groups)
                {
                    var sameFamName = dg.Definitions;
                    foreach (Definition def in sameFamName)
                    {
                        paramnames.Add(new SharedParametersFromFOP(def.Name, def));
                    }
                }
            }

            // OrderBy is a stable sort. Entries that share a name keep the order of their groups
            // in the file.
            paramnames = paramnames.OrderBy(x => x.namePar).ToList();

            // Only the definitions are returned, now in alphabetical order of their names.
            List<Definition> parDefs = paramnames.Select(x => x.parDef).ToList();
            return parDefs;
        }
    }
    //для сортировки параметров по алфавиту
    public class SharedParametersFromFOP
    {
        /// <summary>
        /// The name is stored next to its definition so the sort key can be read without going back
        /// to the definition.
        /// </summary>
        public string namePar { get; set; }
        public Definition parDef { get; set; }
        public SharedParametersFromFOP(string namePar, Definition parDef)
        {
            this.namePar = namePar;
            this.parDef = parDef;
        }
    }
}
