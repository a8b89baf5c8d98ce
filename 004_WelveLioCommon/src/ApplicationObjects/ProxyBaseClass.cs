/*
 * Code file that records a Version; CopyTo writes that Version onto the target, which must be a
 * ProxyBaseClass or the cast throws.
 */
using System;


namespace WelveLio.Common.ApplicationObjects
{
    public class ProxyBaseClass : CodeFile
    {
        public Version Version { get; set; }

        #region Clone

        public override void CopyTo(FileBase item)
        {
            ((ProxyBaseClass)item).Version = this.Version;
        }

        #endregion
    }
}
