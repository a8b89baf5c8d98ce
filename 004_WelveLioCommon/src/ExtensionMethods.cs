using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;

namespace WelveLio.Common
{
    public static class ExtensionMethods
    {
        #region Option Sets

        /// <summary>
        /// Returns the user's label of an option value.
        /// </summary>
        public static string GetOptionSetText(this EnumAttributeMetadata metadata, int value)
        {
            return metadata?.OptionSet?.Options.FirstOrDefault(o => o.Value == value)?.Label.ToUserLocalizedString();
        }

        /// <summary>
        /// Returns the user's label of an option value, reading the attribute's metadata from the organization.
        /// </summary>
        public static string GetOptionSetText(this OptionSetValue value, IOrganizationService service, Entity entity, string attributeLogicalName)
        {
            if (value == null)
                return null;

            var response = (RetrieveAttributeResponse)service.Execute(new RetrieveAttributeRequest
            {
                EntityLogicalName = entity.LogicalName,
                LogicalName = attributeLogicalName,
                RetrieveAsIfPublished = true
            });
            return (response.AttributeMetadata as EnumAttributeMetadata).GetOptionSetText(value.Value);
        }

        /// <summary>
        /// Returns the label in the user's language, or else the first one.
        /// </summary>
        public static string ToUserLocalizedString(this Label label)
        {
            return label?.UserLocalizedLabel?.Label ?? label?.LocalizedLabels.FirstOrDefault()?.Label;
        }

        #endregion

        #region Records

        /// <summary>
        /// Sets the state and status of a record.
        /// </summary>
        public static void SetState(this IOrganizationService service, Entity entity, int state, int status)
        {
            service.Execute(new SetStateRequest
            {
                EntityMoniker = entity.ToEntityReference(),
                State = new OptionSetValue(state),
                Status = new OptionSetValue(status)
            });
        }

        /// <summary>
        /// Sets the state and status of a record without blocking the calling thread.
        /// </summary>
        public static Task SetStateAsync(this IOrganizationService service, Entity entity, int state, int status)
        {
            return Task.Run(() => service.SetState(entity, state, status));
        }

        #endregion

        #region Files

        /// <summary>
        /// Returns the file extension of code written in the language.
        /// </summary>
        public static string GetFileExtension(this eProgrammingLanguage language)
        {
            switch (language)
            {
                case eProgrammingLanguage.CSharp:
                    return ".cs";
                case eProgrammingLanguage.VB:
                    return ".vb";
                case eProgrammingLanguage.TypeScript:
                    return ".ts";
                default:
                    return string.Empty;
            }
        }

        public static eXrmToolkitFileType GetXrmToolkitType(this FileBase file)
        {
            return FileHelper.GetXrmToolkitType(file);
        }

        public static Type GetObjectType(this eXrmToolkitFileType type)
        {
            return FileHelper.GetObjectType(type);
        }

        #endregion

        #region Strings

        /// <summary>
        /// Removes the white space (spaces, tabs, line breaks) at both ends of the string.
        /// </summary>
        public static string TrimAllWhitespace(this string value)
        {
            return value.Trim();
        }

        #endregion
    }
}
