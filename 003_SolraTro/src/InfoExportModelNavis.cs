/*
 * Describes one model row of the export form. ExportNavis skips rows whose existModel is false,
 * uses a non-empty newName instead of the file name, and exports once per entry in ListNameViews.
 */
using System.Collections.Generic;

namespace SolraTro
{
  public class InfoExportModelNavis
  {
    public string nameModel { get; set; }
    public string pathModel { get; set; }    
    public string pathToExport { get; set; }
    public string newName { get; set; }

    public List<string> ListNameViews { get; set; }
    public bool existModel { get; set; }

    public InfoExportModelNavis(string nameModel, string pathModel, string pathToExport, string newName, List<string> ListNameViews, bool existModel)
    {
      this.nameModel = nameModel;
      this.pathModel = pathModel;
      this.pathToExport = pathToExport;
      this.newName = newName;
      this.ListNameViews = ListNameViews;
      this.existModel = existModel;
    }
  }
}
