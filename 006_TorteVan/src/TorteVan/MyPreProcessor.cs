/*
 * Handles commit failures. For the hole-cutting transaction, an error naming a generic-model
 * element whose id is not yet in Errors records that id and pauses for user input. Other errors
 * clear the warnings, and standalone warnings are deleted. For any other transaction the warnings
 * are deleted and the commit proceeds. Errors lives on the instance, so each id triggers a pause
 * only once per preprocessor.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorteVan
{
    public class MyPreProcessor : IFailuresPreprocessor
    {
        public List<string> Errors = new List<string>();

        FailureProcessingResult IFailuresPreprocessor.PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            string transactionName = failuresAccessor.GetTransactionName();
            IList<FailureMessageAccessor> fmas = failuresAccessor.GetFailureMessages();
            if (fmas.Count == 0) return FailureProcessingResult.Continue;

            // The expected name is "TorteVan" joined with the result of TR.GT; any other name
            // falls to the else branch.
            if (transactionName.Equals("TorteVan" + TR.GT(" Вырезание отверстий")))
            {
                foreach (FailureMessageAccessor fma in fmas)
                {
                    if (fma.GetSeverity() == FailureSeverity.Error)
                    {
                        ICollection<ElementId> ids = fma.GetFailingElementIds();
                        foreach (ElementId id in ids)
                        {
                            Element el = failuresAccessor.GetDocument().GetElement(id);
                            // Matches by category name against this document's generic-model
                            // category.
                            if (el.Category.Name == Category.GetCategory(failuresAccessor.GetDocument(), BuiltInCategory.OST_GenericModel).Name)
                            {
                                if (!Errors.Contains(id.ToString()))
                                {
                                    Errors.Add(id.ToString());
                                    // Returns on the first new id, so the remaining messages in
                                    // this batch are not examined in this call.
                                    return FailureProcessingResult.WaitForUserInput;
                                }
                            }
                        }
                        // Reached when none of this error's failing elements is a new generic
                        // model. It clears the warnings, while the error itself stays.
                        failuresAccessor.DeleteAllWarnings();
                    }
                    else failuresAccessor.DeleteWarning(fma);
                }
            } else
            {
                foreach (FailureMessageAccessor fma in fmas) failuresAccessor.DeleteAllWarnings();
            }

            return FailureProcessingResult.ProceedWithCommit;
        }
    }
}
