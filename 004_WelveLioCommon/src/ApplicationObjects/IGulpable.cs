/*
 * Contract for items carrying a Gulp task name, an output file, and a flag that forces the task
 * during bulk updates.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public interface IGulpable
    {
        string GulpTaskName { get; set; }
        string GulpOutputFile { get; set; }
        bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }
    }
}
