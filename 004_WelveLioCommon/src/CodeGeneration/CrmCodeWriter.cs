using System;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// This object will aid in the generation of code for our plug-ins and messages.
    /// </summary>
    public abstract class CrmCodeWriter : CodeWriter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrmCodeWriter" /> class.
        /// </summary>
        /// <param name="crmVersion">The CRM version.</param>
        /// <param name="language">The language.</param>
        public CrmCodeWriter(Version crmVersion, eProgrammingLanguage language, Int32 tabIndent = 4) : base(language, tabIndent)
        {
            this.CrmVersion = crmVersion;
        }

        /// <summary>
        /// Gets the CRM version.
        /// </summary>
        protected Version CrmVersion { get; }
    }
}
