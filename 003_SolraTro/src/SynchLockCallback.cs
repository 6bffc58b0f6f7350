namespace SolraTro
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Класс для обработки случаев, когда модель заблокирована для синхронизации в сетевом файле. 
    /// </summary>
    class SynchLockCallback : ICentralLockedCallback
    {
        public bool ShouldWaitForLockAvailability()
        {
            // Returning false tells Revit not to wait for a locked central model.
            return false;
        }
    }
}
