/*
 * TypeScript file type that inherits a MinifyMode and carries Gulp task settings: the task name,
 * the output file and a flag tied to bulk updates. CopyTo copies MinifyMode and all three Gulp
 * values onto the target, which must be a TypeScriptFile, since each cast throws otherwise.
 */
using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// Represents a TypeScriptFile CRM metadata object
    /// </summary>
    public class TypeScriptFile : MinifiableWebResourceBase, IGulpable
    {

        #region Gulp

        /// <summary>
        /// Null until a task name is assigned, as are the other two Gulp values' defaults of null
        /// and false.
        /// </summary>
        public string GulpTaskName { get; set; }

        /// <summary>
        /// Gets or sets the output location the contents of this file will be outputted too
        /// </summary>
        public string GulpOutputFile { get; set; }

        public bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }

        #endregion

        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        public override void CopyTo(FileBase item)
        {
            ((TypeScriptFile)item).MinifyMode = MinifyMode;

            ((TypeScriptFile)item).GulpTaskName = GulpTaskName;
            ((TypeScriptFile)item).GulpOutputFile = GulpOutputFile;
            ((TypeScriptFile)item).ForceExecutionOfGulpTaskOnBulkUpdate = ForceExecutionOfGulpTaskOnBulkUpdate;
        }
    }
}
