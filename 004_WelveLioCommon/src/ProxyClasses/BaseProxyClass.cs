using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// What a proxy does with a string longer than its attribute allows.
    /// </summary>
    public enum eTextOptions
    {
        ThrowException = 0,
        Truncate = 1
    }

    /// <summary>
    /// What a proxy does with a number outside the range its attribute allows.
    /// </summary>
    public enum eNumberOptions
    {
        ThrowException = 0,
        SetToMinOrMax = 1
    }

    /// <summary>
    /// The kind of value an error string is about.
    /// </summary>
    public enum eErrorType
    {
        Text = 0,
        Number = 1
    }

    /// <summary>
    /// Base class of the early-bound proxies: typed access to the attributes of the record it wraps.
    /// </summary>
    public class BaseProxyClass : Entity
    {
        #region StaticFields

        private static readonly Dictionary<string, Type> _proxyTypes = new Dictionary<string, Type>();

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps a record: the proxy reads and writes that record's attributes and id.
        /// </summary>
        public BaseProxyClass(Entity original)
        {
            LogicalName = original.LogicalName;
            Id = original.Id;
            Attributes = original.Attributes;
            FormattedValues.AddRange(original.FormattedValues);
            RelatedEntities.AddRange(original.RelatedEntities);
            KeyAttributes = original.KeyAttributes;
            EntityState = original.EntityState;
            RowVersion = original.RowVersion;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Registers a proxy type under the logical name of its entity.
        /// </summary>
        public static void RegisterProxyType(Type type, string logicalName)
        {
            lock (_proxyTypes)
            {
                _proxyTypes[logicalName] = type;
            }
        }

        /// <summary>
        /// Returns the logical name that the proxy type is registered under.
        /// </summary>
        public static string GetLogicalName<T>() where T : BaseProxyClass
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            lock (_proxyTypes)
            {
                return _proxyTypes.Where(p => p.Value == typeof(T)).Select(p => p.Key).FirstOrDefault()
                    ?? typeof(T).GetCustomAttribute<EntityLogicalNameAttribute>()?.LogicalName;
            }
        }

        /// <summary>
        /// Retrieves all the records of an entity whose lookup attribute points at the given record.
        /// </summary>
        public static List<Entity> GetRelatedOneToManyEntities(IOrganizationService service, Guid id, string relatedEntityLogicalName, string relatedAttribute, params string[] columns)
        {
            return GetRelatedOneToManyEntities(service, id, relatedEntityLogicalName, relatedAttribute, columns == null || columns.Length == 0 ? new ColumnSet(true) : new ColumnSet(columns));
        }

        /// <summary>
        /// Retrieves all the records of an entity whose lookup attribute points at the given record, page by page.
        /// </summary>
        public static List<Entity> GetRelatedOneToManyEntities(IOrganizationService service, Guid id, string relatedEntityLogicalName, string relatedAttribute, ColumnSet columns)
        {
            var query = new QueryExpression(relatedEntityLogicalName)
            {
                ColumnSet = columns ?? new ColumnSet(true),
                PageInfo = new PagingInfo { PageNumber = 1, Count = 5000 }
            };
            query.Criteria.AddCondition(relatedAttribute, ConditionOperator.Equal, id);

            var entities = new List<Entity>();
            while (true)
            {
                EntityCollection results = service.RetrieveMultiple(query);
                entities.AddRange(results.Entities);
                if (!results.MoreRecords)
                    break;
                query.PageInfo.PageNumber++;
                query.PageInfo.PagingCookie = results.PagingCookie;
            }
            return entities;
        }

        #endregion

        #region Attribute Access

        protected T GetPropertyValue<T>(string attributeLogicalName)
        {
            return GetAttributeValue<T>(attributeLogicalName);
        }

        protected void SetPropertyValue<T>(string attributeLogicalName, T value, string propertyName = null)
        {
            this[attributeLogicalName] = value;
        }

        /// <summary>
        /// Sets a string attribute, handling a value longer than maxLength as <see cref="GetTextOptions"/> says.
        /// </summary>
        protected void SetPropertyValue(string attributeLogicalName, string value, int maxLength, string propertyName = null)
        {
            if (value != null && value.Length > maxLength)
            {
                if (GetTextOptions(attributeLogicalName) == eTextOptions.Truncate)
                {
                    value = value.Substring(0, maxLength);
                }
                else
                {
                    string message = string.Format(GetErrorString(attributeLogicalName, eErrorType.Text), attributeLogicalName, value, value.Length, maxLength);
                    throw new ArgumentOutOfRangeException(propertyName ?? attributeLogicalName, message);
                }
            }
            this[attributeLogicalName] = value;
        }

        /// <summary>
        /// Sets a whole number attribute, handling a value outside minValue..maxValue as <see cref="GetNumberOptions"/> says.
        /// </summary>
        protected void SetPropertyValue(string attributeLogicalName, int? value, int minValue, int maxValue, string propertyName = null)
        {
            if (value.HasValue && (value.Value < minValue || value.Value > maxValue))
            {
                if (GetNumberOptions(attributeLogicalName) == eNumberOptions.SetToMinOrMax)
                {
                    value = value.Value < minValue ? minValue : maxValue;
                }
                else
                {
                    string message = string.Format(GetErrorString(attributeLogicalName, eErrorType.Number), attributeLogicalName, value, minValue, maxValue);
                    throw new ArgumentOutOfRangeException(propertyName ?? attributeLogicalName, message);
                }
            }
            this[attributeLogicalName] = value;
        }

        protected virtual eTextOptions GetTextOptions(string logicalName)
        {
            return eTextOptions.ThrowException;
        }

        protected virtual eNumberOptions GetNumberOptions(string logicalName)
        {
            return eNumberOptions.ThrowException;
        }

        protected virtual string GetErrorString(string attributeName, eErrorType defaultErrorType)
        {
            return defaultErrorType == eErrorType.Number
                ? "The value for attribute '{0}' must be between {2} and {3}. The value is {1}"
                : "The value for attribute '{0}' cannot be longer than {3} characters. The length of the value is {2} characters.";
        }

        #endregion
    }
}
