using System;
using System.Xml.Serialization;

namespace WelveLio.Common.ApplicationObjects
{
    public class AssemblyReference
    {
        /// <summary>
        /// Gets or sets the assembly name.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets if this reference should be included in ILMerge.
        /// </summary>
        public bool IncludeInILMerge { get; set; }
    }
}
