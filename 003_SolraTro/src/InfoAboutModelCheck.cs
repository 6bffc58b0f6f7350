/*
 * Holds five settable values describing a model check: the model's name and path, a check name, a
 * view name, and whether the model exists.
 */
namespace SolraTro
{
    public class InfoAboutModelCheck
    {
        public string nameModel { get; set; }
        public string pathModel { get; set; }
        public string nameCheck { get; set; }
        public string nameView { get; set; }
        public bool existModel { get; set; }

        /// <summary>
        /// Stores each argument as given, null included, so every property can also change after
        /// construction.
        /// </summary>
        public InfoAboutModelCheck(string nameModel, string pathModel ,string nameCheck, string nameView, bool existModel)
        {
            this.nameModel = nameModel;
            this.pathModel = pathModel;
            this.nameCheck = nameCheck;
            this.nameView = nameView;
            this.existModel = existModel;

        }
    }
}
