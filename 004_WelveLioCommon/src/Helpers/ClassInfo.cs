/*
 * Holds a name together with lists of base class and interface names; both lists start empty
 * rather than null.
 */
namespace WelveLio.Common.Helpers
{
    using System.Collections.Generic;

    public class ClassInfo
    {
        #region Public Properties

        public List<string> BaseClasses { get; set; } = new List<string>();

        public List<string> Interfaces { get; set; } = new List<string>();

        public string Name { get; set; }

        #endregion Public Properties
    }
}
