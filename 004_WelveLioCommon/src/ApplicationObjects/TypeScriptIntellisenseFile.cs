/*
 * Intellisense file tied to one entity by logical name; CopyTo runs the base copy first and then
 * copies EntityLogicalName onto a target that must be this type.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class TypeScriptIntellisenseFile : IntellisenseFileBase, IEntityBased
    {
        #region Properties

        public string EntityLogicalName { get; set; }

        #endregion

        #region Clone

        public override void CopyTo(FileBase item)
        {
            base.CopyTo(item);

            ((TypeScriptIntellisenseFile)item).EntityLogicalName = EntityLogicalName;
        }

        #endregion
    }
}
