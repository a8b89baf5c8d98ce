/*
 * Project settings holding only an optional CrmId; Clone builds a new instance with the same
 * value, so the copy can be changed on its own.
 */
using System;

namespace WelveLio.Common.ApplicationObjects
{
    public class SilverlightSettings : ProjectSettings
    {
        public Guid? CrmId { get; set; }

        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        /// <returns>Returns a clone of this object/></returns>
        public override ProjectSettings Clone()
        {
            return new SilverlightSettings()
            {
                CrmId = this.CrmId
            };
        }        
    }
}
