using System.Linq;

namespace PRINETOR.Crm.Linq
{
    /// <summary>
    /// Extension Methods to Make Linq Publicly Available
    /// </summary>
    public static class PublishExtensionMethods
    {
        /// <summary>
        /// Returns a queryable CrmQueryable Object for querying the IOrganization for a typed entity
        /// </summary>
        /// <param name="service">Service to Query</param>
        /// <param name="entityLogicalName">The Entity LogicalName to Query</param>
        /// <param name="columns">Columns to retrieve</param>
        /// <returns>CrmQueryable to query</returns>
        public static CrmQueryable<Microsoft.Xrm.Sdk.Entity> Queryable(this Microsoft.Xrm.Sdk.IOrganizationService service, string entityLogicalName, params string[] columns)
        {
            // An empty params array (no columns passed) becomes a null ColumnSet rather than an
            // empty ColumnSet, so the factory receives null instead of a set naming no columns. A
            // null array passed explicitly throws ArgumentNullException from Any().
            if (columns.Any())
            {
                return service.Queryable(entityLogicalName, new Microsoft.Xrm.Sdk.Query.ColumnSet(columns));
            }

            // The cast to ColumnSet picks the ColumnSet overload; without it, null would bind back
            // to this params overload and recurse.
            return service.Queryable(entityLogicalName, (Microsoft.Xrm.Sdk.Query.ColumnSet)null);
        }

        /// <summary>
        /// Returns a queryable CrmQueryable Object for querying the IOrganization More Strongly Typed Query.
        /// </summary>
        /// <typeparam name="T"> Type to deserialize to. Use when not using generated entity types</typeparam>
        /// <param name="service">Service to Query</param>
        /// <param name="columns">Columns to retrieve</param>
        /// <returns>CrmQueryable to query</returns>
        public static CrmQueryable<T> Queryable<T>(this Microsoft.Xrm.Sdk.IOrganizationService service,  params string[] columns) 
        {
            // Same rule as the untyped overload: no columns means a null ColumnSet is handed on,
            // and an explicit null array throws.
            if (columns.Any())
            {
                return service.Queryable<T>(new Microsoft.Xrm.Sdk.Query.ColumnSet(columns));
            }

            // The cast selects the ColumnSet overload so this call does not resolve to itself.
            return service.Queryable<T>((Microsoft.Xrm.Sdk.Query.ColumnSet)null);
        }

        /// <summary>
        /// Returns a queryable CrmQueryable Object for querying the IOrganization for a typed entity
        /// </summary>
        /// <param name="service">Service to Query</param>
        /// <param name="entityLogicalName">The Entity LogicalName to Query</param>
        /// <param name="columns">Columns to retrieve</param>
        /// <returns>CrmQueryable to query</returns>
        public static CrmQueryable<Microsoft.Xrm.Sdk.Entity> Queryable(this Microsoft.Xrm.Sdk.IOrganizationService service, string entityLogicalName,
            Microsoft.Xrm.Sdk.Query.ColumnSet columns)
        {
            // Columns, including null, go to CrmQueryFactory unchanged.
            return CrmQueryFactory.Queryable(service, entityLogicalName, columns);
        }

        /// <summary>
        /// Returns a queryable CrmQueryable Object for querying the IOrganization More Strongly Typed Query.
        /// </summary>
        /// <typeparam name="T"> Type to deserialize to. Use when not using generated entity types</typeparam>
        /// <param name="service">Service to Query</param>
        /// <param name="columns">Columns to retrieve</param>
        /// <returns>CrmQueryable to query</returns>
        public static CrmQueryable<T> Queryable<T>(this Microsoft.Xrm.Sdk.IOrganizationService service, Microsoft.Xrm.Sdk.Query.ColumnSet columns) 
        {
            // The type alone identifies what to query, so no logical name is passed.
            return CrmQueryFactory.Queryable<T>(service, columns);
        }
    }
}
