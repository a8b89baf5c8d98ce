/*
 * XML file type that carries Gulp task settings: the task name, the output file, and a flag tied
 * to bulk updates.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class XmlFile : NonMinifiableWebResourceBase, IGulpable
    {
        #region IGulpable

        public string GulpTaskName { get; set; }

        /// <summary>
        /// Gets or sets the output location the contents of this file will be outputted too
        /// </summary>
        public string GulpOutputFile { get; set; }

        public bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }

        #endregion

        /// <summary>
        /// Copies the three Gulp values onto the target, which must be an XmlFile or the cast
        /// throws.
        /// </summary>
        public override void CopyTo(FileBase item)
        {
            ((XmlFile)item).GulpTaskName = this.GulpTaskName;
            ((XmlFile)item).GulpOutputFile = this.GulpOutputFile;
            ((XmlFile)item).ForceExecutionOfGulpTaskOnBulkUpdate = this.ForceExecutionOfGulpTaskOnBulkUpdate;
        }
    }
}
