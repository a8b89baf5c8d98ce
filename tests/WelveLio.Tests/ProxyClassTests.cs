/*
 * Tests the record wrappers Organization and SavedView over the SDK Entity. Properties read and
 * write the wrapped attributes, and the text length and number range rules throw by default but
 * can be switched per attribute to truncate or clamp. Against a local CrmServer, reached through
 * an organization service, it covers related-record queries, state changes and option label
 * lookups. Tests in the same xUnit collection run one after another instead of in parallel.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using WelveLio.StandIns;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// Early-bound records: typed get and set with their rules, related records, state.
    /// </summary>
    [Collection(TestSupport.ConnectionCollection)]
    public class ProxyClassTests
    {
        [Fact]
        public void TypedGetAndSet_ReadAndWriteTheWrappedRecord()
        {
            // The wrapper works on the same Entity, so reading and setting properties goes
            // straight to that record's attributes.
            var record = new Entity("organization", Guid.NewGuid()) { ["decimalsymbol"] = "," };
            var organization = new Organization(record);
            Assert.Equal(record.Id, organization.OrganizationId);
            Assert.Equal(",", organization.DecimalSymbol);

            organization.DecimalSymbol = ".";
            organization.DaysToExpireSubscriptions = 30;
            Assert.Equal(".", record["decimalsymbol"]);
            // Property and attribute names differ: DaysToExpireSubscriptions writes
            // expiresubscriptionsindays.
            Assert.Equal(30, record["expiresubscriptionsindays"]);
            Assert.Equal("organization", new Organization().LogicalName);
            Assert.Equal("userquery", SavedView.GetLogicalName());

            var view = new SavedView { Name = "Mine", Status = SavedView.eStatus.Inactive };
            // Status Inactive is stored as statecode OptionSetValue 1 and read back as the enum
            // value.
            Assert.Equal(1, view.GetAttributeValue<OptionSetValue>("statecode").Value);
            Assert.Equal(SavedView.eStatus.Inactive, view.Status);
        }

        [Fact]
        public void TextAndNumberRules_ThrowByDefault_TruncateOrClampWhenAsked()
        {
            var organization = new Organization();
            // decimalsymbol allows 5 characters, so a 6-character value throws with both lengths
            // in the message, and -1 is below the range of 0 to int.MaxValue.
            var text = Assert.Throws<ArgumentOutOfRangeException>(() => organization.DecimalSymbol = "123456");
            Assert.Contains("The value for attribute 'decimalsymbol' cannot be longer than 5 characters. The length of the value is 6 characters.", text.Message);
            var number = Assert.Throws<ArgumentOutOfRangeException>(() => organization.DaysToExpireSubscriptions = -1);
            Assert.Contains("must be between 0 and 2147483647. The value is -1", number.Message);
            // A rejected value is not written to the record.
            Assert.False(organization.Contains("decimalsymbol"));

            var view = new SavedView();
            Assert.Throws<ArgumentOutOfRangeException>(() => view.AdvancedGroupBy = new string('a', 21));
            // The options are static and keyed by attribute name, so they affect every SavedView
            // and are reset in finally to keep other tests on the default.
            SavedView.SetTextOptions("advancedgroupby", eTextOptions.Truncate);
            SavedView.SetNumberOptions("querytype", eNumberOptions.SetToMinOrMax);
            // In the message format {0} is the attribute name, {2} the length and {3} the limit,
            // giving "name is too long: 201 > 200".
            SavedView.SetTextOptions("name", eTextOptions.ThrowException, "{0} is too long: {2} > {3}");
            try
            {
                view.AdvancedGroupBy = new string('a', 21);
                // Truncate keeps the first 20 of the 21 characters instead of throwing.
                Assert.Equal(new string('a', 20), view.AdvancedGroupBy);
                view.QueryType = -5;
                // SetToMinOrMax clamps -5 up to 0 and int.MaxValue down to 1000000000.
                Assert.Equal(0, view.QueryType);
                view.QueryType = int.MaxValue;
                Assert.Equal(1000000000, view.QueryType);
                Assert.Contains("name is too long: 201 > 200", Assert.Throws<ArgumentOutOfRangeException>(() => view.Name = new string('n', 201)).Message);
            }
            finally
            {
                SavedView.SetTextOptions("advancedgroupby", eTextOptions.ThrowException);
                SavedView.SetNumberOptions("querytype", eNumberOptions.ThrowException);
                SavedView.SetTextOptions("name", eTextOptions.ThrowException);
            }
        }

        [Fact]
        public void RelatedRecordsStateAndOptionText_ThroughTheOrganizationService()
        {
            using (var server = new CrmServer(TestSupport.FreePort(), "alice", "secret"))
            {
                IOrganizationService service = TestSupport.Connection(server).CreateNewOrganizationService();
                var view = new SavedView { Name = "Open items" };
                view.Id = service.Create(view);
                var other = Guid.NewGuid();
                // Three sync errors: two regard the view and one regards another id, so only two
                // should come back.
                for (int i = 0; i < 3; i++)
                    service.Create(new Entity("syncerror") { ["name"] = "error " + i, ["regardingobjectid"] = new Microsoft.Xrm.Sdk.EntityReference(SavedView.LogicalName, i < 2 ? view.Id : other) });

                // Both overloads, one with column names and one with a ColumnSet, return the same
                // two records.
                var related = view.GetSyncErrors_Record(service, "name");
                Assert.Equal(new[] { "error 0", "error 1" }, related.Select(e => e.GetAttributeValue<string>("name")).OrderBy(n => n));
                Assert.Equal(2, view.GetSyncErrors_Record(service, new ColumnSet(true)).Count);

                // SetState writes both state and status reason, checked by retrieving the record
                // again.
                view.SetState(service, SavedView.eStatus.Inactive, SavedView.eStatusReason.Inactive_Inactive);
                var stored = new SavedView(service.Retrieve(SavedView.LogicalName, view.Id, new ColumnSet(true)));
                Assert.Equal(SavedView.eStatus.Inactive, stored.Status);
                Assert.Equal(SavedView.eStatusReason.Inactive_Inactive, stored.StatusReason);

                // The label is defined in statecode metadata, and Status_Text finds it either
                // through the service or from the metadata passed in.
                var state = new StateAttributeMetadata { LogicalName = "statecode", OptionSet = new OptionSetMetadata() };
                state.OptionSet.Options.Add(new OptionMetadata(new Label("Retired", 1033), 1));
                service.Execute(new CreateAttributeRequest { EntityName = SavedView.LogicalName, Attribute = state });
                Assert.Equal("Retired", stored.Status_Text(service));
                Assert.Equal("Retired", stored.Status_Text(state));
            }
        }
    }
}
