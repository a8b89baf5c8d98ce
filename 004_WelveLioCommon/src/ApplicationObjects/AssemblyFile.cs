/*
 * Represents an assembly file as a FileBase subtype. Its CopyTo override copies no state onto the
 * target item, so the target is left as it was.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.CodeGeneration;
using PRINETOR.Crm.Common.Helpers;
using System.Windows.Forms;
using System.Xml.Serialization;
using PRINETOR.Utils;
using System.Collections.Concurrent;
using Microsoft.Xrm.Sdk.Discovery;
using System.IO.Compression;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// Represents an AssemblyFile object in the organization.
    /// </summary>
    public class AssemblyFile : FileBase
    {
        public override void CopyTo(FileBase item)
        {

        }
    }
}
