/*
 * Holds the integer codes that the CRM server uses for option values and message parameters, with
 * one group per field so calling code can use a name instead of a bare number. Most groups are
 * static classes of const int fields. The compiler copies a const's value into every assembly that
 * reads it, so changing a value here has no effect on callers that are already built until they
 * are rebuilt. Two groups are real enums and need a cast wherever an int is expected. Nothing here
 * holds state or runs code, and only the bounds in GenerationTypeCode depend on other values.
 */
namespace PRINETOR.Crm.Common
{
    /// <summary>
    /// Microsoft Dynamics CRM (MB): Enumerations that can be used with the Microsoft Dynamics CRM Server
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class ActivityPartyType
    {
        /// <summary>
        /// Sender is 1, not 0, so an int field left at its default matches no party type here;
        /// nothing in this class rejects a value outside 1 to 12.
        /// </summary>
        public const int Sender = 1;
        public const int ToRecipient = 2;
        public const int CCRecipient = 3;
        public const int BccRecipient = 4;
        public const int RequiredAttendee = 5;
        public const int OptionalAttendee = 6;
        public const int Organizer = 7;
        public const int Regarding = 8;
        public const int Owner = 9;
        public const int Resource = 10;
        public const int Customer = 11;
        public const int Partner = 12;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The mode in which Advanced Find starts.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class AdvancedFindStartupMode
    {
        /// <summary>
        /// The default int 0 names neither mode, so a zeroed field is not read as Simple.
        /// </summary>
        public const int Simple = 1;
        public const int Detailed = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The location from which an assembly is loaded.
    /// </summary>
    /// <remarks>Entity: PluginAssembly</remarks>
    public static class AssemblySourceType
    {
        /// <summary>
        /// Database is 0, so an int left at its default reads as Database; zero cannot serve as a
        /// "not set" marker here.
        /// </summary>
        public const int Database = 0;
        public const int Disk = 1;
        public const int Gac = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The possible values for the state of an asynchronous service operation.
    /// </summary>
    /// <remarks>Entity: AsyncOperation</remarks>
    public static class AsyncOperationStatus
    {
        /// <summary>
        /// Values fall in bands of ten: 0 and 10, then 20 to 22, then 30 to 32. A test such as
        /// status &gt;= Succeeded therefore matches all three codes 30, 31 and 32. A new code keeps
        /// such range tests correct only if it is placed in the matching band.
        /// </summary>
        public const int WaitingForResources = 0;
        public const int Waiting = 10;
        public const int InProgress = 20;
        /// <summary>
        /// Pausing (21) and Canceling (22) sit in the same band as InProgress (20), so a test of
        /// status == InProgress misses both of them.
        /// </summary>
        public const int Pausing = 21;
        public const int Canceling = 22;
        public const int Succeeded = 30;
        public const int Failed = 31;
        public const int Canceled = 32;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Types of asynchronous service operations.
    /// </summary>
    /// <remarks>Entity: AsyncOperation</remarks>
    public static class AsyncOperationType
    {
        /// <summary>
        /// Codes run without gaps from 1 to 27, so a loop from Event to UpdateContractStates visits
        /// one named code at each step.
        /// </summary>
        public const int Event = 1;
        public const int BulkEmail = 2;
        public const int Parse = 3;
        public const int Transform = 4;
        public const int Import = 5;
        public const int ActivityPropagation = 6;
        public const int PublishDuplicateRule = 7;
        public const int BulkDetectDuplicates = 8;
        public const int CollectSqmData = 9;
        public const int Workflow = 10;
        public const int QuickCampaign = 11;
        public const int PersistMatchCode = 12;
        public const int BulkDelete = 13;
        public const int DeletionService = 14;
        public const int IndexManagement = 15;
        public const int CollectOrgStats = 16;
        public const int ImportingFile = 17;
        public const int CalculateOrgStorageSize = 18;
        public const int CollectOrgDBStats = 19;
        public const int CollectOrgSizeStats = 20;
        public const int DatabaseTuning = 21;
        public const int CalculateOrgMaxStorageSize = 22;
        public const int BulkDeleteChild = 23;
        public const int UpdateStatisticIntervals = 24;
        public const int FullTextCatalogIndex = 25;
        public const int DatabaseLogBackup = 26;
        public const int UpdateContractStates = 27;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Status of submitted bulk operations.
    /// </summary>
    /// <remarks>Entity: BulkOperation</remarks>
    public static class BulkOperationStatus
    {
        /// <summary>
        /// A test for "not Completed" must cover both Aborted (3) and Canceled (5), because these
        /// are separate codes on either side of Completed (4).
        /// </summary>
        public const int Pending = 1;
        public const int InProgress = 2;
        public const int Aborted = 3;
        public const int Completed = 4;
        public const int Canceled = 5;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Types of bulk operations.
    /// </summary>
    /// <remarks>Entity: BulkOperation</remarks>
    public static class BulkOperationType
    {
        /// <summary>
        /// The numbering skips 1 and 6, so these codes cannot be walked as a contiguous range or
        /// used as array indexes; test each name explicitly.
        /// </summary>
        public const int CreateActivities = 2;
        public const int SendDirectMail = 3;
        public const int Propagate = 4;
        public const int Execute = 5;
        public const int MiniCampaign = 7;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Call priority status of the member list with a telephone as the communication method.
    /// </summary>
    /// <remarks>Entity: CallPriorityStatus</remarks>
    public static class CallPriorityStatus
    {
        /// <summary>
        /// The values are spaced unevenly (0, 25, 100), not as consecutive integers. For example,
        /// 50 compares above Low and below Normal but matches no name.
        /// </summary>
        public const int Zero = 0;
        public const int Low = 25;
        public const int Normal = 100;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Represents the various types of campaign activity channels supported by the system.
    /// </summary>
    /// <remarks>Entity: CampaignActivity</remarks>
    public static class CampaignActivityChannelType
    {
        /// <summary>
        /// Each mail-merge variant is its plain channel plus one: Letter 3 and 4, Fax 5 and 6,
        /// Email 7 and 8.
        /// </summary>
        public const int Phone = 1;
        public const int Appointment = 2;
        public const int Letter = 3;
        public const int LetterViaMailMerge = 4;
        public const int Fax = 5;
        public const int FaxViaMailMerge = 6;
        public const int Email = 7;
        public const int EmailViaMailMerge = 8;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Campaign response channel types, report activity as a phone call, fax, email, appointment or letter.
    /// </summary>
    /// <remarks>Entity: CampaignResponse</remarks>
    public static class CampaignResponseChannelType
    {
        /// <summary>
        /// The channel names match CampaignActivityChannelType but the numbers differ (Email is 1
        /// here and 7 there), so a value cannot be carried between the two groups without mapping
        /// by name.
        /// </summary>
        public const int Email = 1;
        public const int Phone = 2;
        public const int Fax = 3;
        public const int Letter = 4;
        public const int Appointment = 5;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Cascading behavior options for message parameters, such as in the assign method.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    /// <remarks>See: http://msdn.microsoft.com/library/gg334424.aspx</remarks>
    public static class CascadeOps
    {
        /// <summary>
        /// CascadeNone is 0, the default int, so a field left unset already equals CascadeNone.
        /// </summary>
        public const int CascadeNone = 0;
        public const int CascadeDeepAll = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Reasons that determine whether a team is static, dynamic, or implicit.
    /// </summary>
    /// <remarks>Entity: Team</remarks>
    /// <remarks>See: http://msdn.microsoft.com/library/gg328350.aspx</remarks>
    public static class ConstraintBasedGroupTypeCode
    {
        public const int Static = 0;
        public const int Dynamic = 1;
        public const int Implicit = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The entitlement or service contract measured by cases, time, or coverage dates.
    /// </summary>
    /// <remarks>Entity: Contract</remarks>
    /// <remarks>See: http://msdn.microsoft.com/library/gg309463.aspx</remarks>
    public static class ContractAllotmentTypeCode
    {
        public const int Case = 1;
        public const int Time = 2;
        public const int CoverageDates = 3;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Designate an address as belonging to an account or contact.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class CustomerAddressType
    {
        public const int Account = 1;
        public const int Contact = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Staus of deleted entities in Dynamics CRM 
    /// 0 = Active, not deleted
    /// 1 = Soft deleted entity, visible to user as deleted through UI, but available for recovery
    /// 2 = Hard deleted entity, completely removed from the database (except auditing)
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class DeletionStateCode
    {
        /// <summary>
        /// Active is 0, so a default int counts as not deleted, and state &gt; Active matches both
        /// SoftDelete (1) and HardDelete (2).
        /// </summary>
        public const int Active = 0;
        public const int SoftDelete = 1;
        public const int HardDelete = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Specifies the possible duplicate rule operators.
    /// </summary>
    /// <remarks>Entity: DuplicateRuleCondition</remarks>
    public enum DuplicateRuleOperator
    {
        /// <summary>
        /// This is a real enum, unlike the const int groups, so storing it in an integer field
        /// needs an explicit cast; for example, (int)DuplicateRuleOperator.LastN gives 2. Its
        /// default value is Equals (0).
        /// </summary>
        Equals = 0,
        FirstN = 1,
        LastN = 2,
        EqualsDateOnly = 3,
        EqualsDateAndTime = 4
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Specifies the duplicate detection rule status.
    /// </summary>
    /// <remarks>Entity: DuplicateRule</remarks>
    public enum DuplicateRuleStatus
    {
        /// <summary>
        /// The values rise in order, so status &lt; Published matches both Unpublished (0) and
        /// Publishing (1).
        /// </summary>
        Unpublished = 0,
        Publishing = 1,
        Published = 2
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Decision reason reported by the mailbox.
    /// </summary>
    /// <remarks>Entity: Email</remarks>
    public static class EmailDecisionReason
    {
        /// <summary>
        /// Unknown is -1 and Duplicate is 0, so zero is a real reason here, not an empty value;
        /// among these names, only -1 can act as an unset marker.
        /// </summary>
        public const int Unknown = -1;
        public const int Duplicate = 0;
        public const int NoToken = 1;
        public const int NoTokenMatch = 2;
        public const int TokenMatch = 3;
        public const int NoRecipientMatch = 4;
        public const int InternalEmailReject = 5;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Specifies the delivery method used to send email
    /// </summary>
    /// <remarks>Entity: Email</remarks>
    public static class EmailDeliveryMethod
    {
        /// <summary>
        /// None is 0, the default int, so a delivery method that was never set reads as None.
        /// </summary>
        public const int None = 0;
        public const int OutlookClient = 1;
        public const int EmailRouter = 2;
        public const int ForwardMailbox = 3;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The possible email status.
    /// </summary>
    /// <remarks>Entity: Email</remarks>
    public static class EmailStatus
    {
        /// <summary>
        /// The codes are not grouped by outcome; for example, Failed (8) follows Sending (7). Tests
        /// for an outcome must therefore list codes by name rather than use a range.
        /// </summary>
        public const int Draft = 1;
        public const int Completed = 2;
        public const int Sent = 3;
        public const int Received = 4;
        public const int Canceled = 5;
        public const int PendingSend = 6;
        public const int Sending = 7;
        public const int Failed = 8;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Specifies a type of image to return for an entity. Not serializable.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    /// <remarks>See: http://msdn.microsoft.com/library/gg334466.aspx</remarks>
    public static class EntityImageType
    {
        /// <summary>
        /// Both is its own code 2 rather than PreImage | PostImage, which evaluates to 0 | 1 = 1
        /// (PostImage), so these values cannot be combined as bit flags.
        /// </summary>
        public const int PreImage = 0;
        public const int PostImage = 1;
        public const int Both = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The direction of the call.
    /// </summary>
    /// <remarks>Entity: PhoneCall</remarks>
    public static class EventDirection
    {
        /// <summary>
        /// Incoming is 0, so an int left at its default reads as Incoming.
        /// </summary>
        public const int Incoming = 0;
        public const int Outgoing = 1;
        public const int Internal = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Used to specify how to extent the recurrence dates for an appointment when using the Extend opertion.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class ExtentCode
    {
        public const int Transparent = 0;
        public const int SubtractRecurrenceIntervals = 1;
        public const int SubtractResults = 2;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The types of generations.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    public static class GenerationTypeCode
    {
        public const int BulkDupDetectCompleted = 1;
        public const int BulkDeleteCompleted = 2;
        public const int BulkDeleteCompletedWithFailures = 3;
        public const int BulkDeleteFailed = 4;
        public const int ImportCompleted = 5;
        public const int ImportFailed = 6;
        /// <summary>
        /// These two bounds alias the first and last codes, so the test MinGenerationTypeCode &lt;=
        /// code &lt;= MaxGenerationTypeCode accepts exactly 1 to 6. A code added after ImportFailed
        /// fails that test until MaxGenerationTypeCode is pointed at it, and callers built earlier
        /// keep the old bound until they are rebuilt.
        /// </summary>
        public const int MinGenerationTypeCode = BulkDupDetectCompleted;
        public const int MaxGenerationTypeCode = ImportFailed;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Delimiter types used for data in CSV files
    /// </summary>
    /// <remarks>Entity: Import</remarks>
    public static class ImportDataDelimiter
    {
        /// <summary>
        /// Null names a delimiter option with value 2; it is not the C# null reference. A field
        /// left at 0 matches none of these codes.
        /// </summary>
        public const int DoubleQuote = 1;
        public const int Null = 2;
        public const int SingleQuote = 3;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Delimiter types used for fields in CSV files
    /// </summary>
    /// <remarks>Entity: Import</remarks>
    public static class ImportFieldDelimiter
    {
        /// <summary>
        /// These are option codes, not character values: Comma is 2, not the character code of ','.
        /// </summary>
        public const int Colon = 1;
        public const int Comma = 2;
        public const int Tab = 3;
        public const int Semicolon = 4;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The processing step of an import file
    /// </summary>
    /// <remarks>Entity: ImportFile</remarks>
    public static class ImportFileStatusDetail
    {
        /// <summary>
        /// The numbers rise with the step names: 2–3 are for parsing, 4–8 for transformation, and
        /// 9–11 for the import passes. A test such as detail &gt;= ParsingComplete matches every
        /// code from 3 to 11.
        /// </summary>
        public const int None = 0;
        public const int NotStarted = 1;
        public const int Parsing = 2;
        public const int ParsingComplete = 3;
        public const int ComplexTransformation = 4;
        public const int LookupTransformation = 5;
        public const int PicklistTransformation = 6;
        public const int OwnerTransformation = 7;
        public const int TransformationComplete = 8;
        public const int ImportPass1 = 9;
        public const int ImportPass2 = 10;
        public const int ImportComplete = 11;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The phase of the import where errors can occur
    /// </summary>
    /// <remarks>Entity: ImportLog</remarks>
    public static class ImportLogPhaseCode
    {
        /// <summary>
        /// Parse is 0, so a phase field left at its default reads as Parse rather than as no phase.
        /// </summary>
        public const int Parse = 0;
        public const int Transform = 1;
        public const int ImportCreate = 2;
        public const int ImportUpdate = 3;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): Types of entity maps.
    /// </summary>
    /// <remarks>Entity: n/a</remarks>
    /// <remarks>See: http://msdn.microsoft.com/library/gg334512.aspx</remarks>
    public static class ImportMapType
    {
        public const int Standard = 1;
        public const int OutOfBox = 2;
        public const int InProcess = 3;
    }

    /// <summary>
    /// Microsoft Dynamics CRM (MB): The value of the import mode code (create or update).
    /// </summary>
    /// <remarks>Entity: Import</remarks>
    public static class ImportModeCode
    {
        /// <summary>
        /// Create is 0, so an import whose mode field was never set reads as Create.
        /// </summary>
        public const int Create = 0;
        public const int Update = 1;
    }
}
