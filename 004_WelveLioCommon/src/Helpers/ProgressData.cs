/*
 * Holds a caption and a description for reporting progress.
 */
namespace WelveLio.Common.Helpers
{
    public class ProgressData
    {
        public string Caption { get; set; }
        public string Descrption { get; set; }
    }
}
