/*
 * Gives names to the number and string codes the server uses for option values, such as import
 * stage, report kind, workflow scope, queue type, time zone and message stage. It also holds
 * enumerations for entity ownership, attribute requirement and server update releases. The static
 * classes hold plain int or string constants rather than enums, so callers can use them wherever a
 * raw int is expected, with no cast. No type here has state or behavior. Every member is a
 * compile-time constant, so its value is copied into each assembly that uses it, and a change here
 * only takes effect in those assemblies after they are rebuilt.
 */
namespace PRINETOR.Crm.Common
{
    /// <summary>
    /// The values are 1, 2 and 4, not consecutive, so counting from 1 to 3 would not match them,
    /// and code 3 has no name here.
    /// </summary>
    public static class ListType
    {
        public const int Account = 1;

        public const int Contact = 2;

        public const int Lead = 4;
    }

    public static class TransformationDataTypeCode
    {
        public const int Reference = 0;

        public const int Value = 1;
    }

    /// <summary>
    /// Codes start at 1, so an int field that was never assigned reads 0 and matches none of these
    /// names.
    /// </summary>
    public static class ImportProcessCode
    {
        public const int Process = 1;

        public const int Ignore = 2;

        public const int Internal = 3;

        public const int Unmapped = 4;
    }

    public static class ReportTypeCode
    {
        public const int ReportingServices = 1;

        public const int File = 2;

        public const int Link = 3;
    }

    /// <summary>
    /// Values run from 0 to 5 in the order listed, so an unset int reads as Submitted, and a test
    /// such as status &gt;= Completed is true for both Completed (4) and Failed (5).
    /// </summary>
    public static class ImportStatus
    {
        public const int Submitted = 0;

        public const int Parsing = 1;

        public const int Transforming = 2;

        public const int Importing = 3;

        public const int Completed = 4;

        public const int Failed = 5;
    }

    public static class TransformationOffsetMode
    {
        public const int Absolute = 0;

        public const int Relative = 1;
    }

    public static class RoundingOption
    {
        public const int EndsIn = 1;

        public const int MultipleOf = 2;
    }

    /// <summary>
    /// Low is 0, so a priority field left at its default reads as Low rather than as no value.
    /// </summary>
    public static class PriorityCode
    {
        public const int Low = 0;

        public const int Medium = 1;

        public const int High = 2;
    }

    public static class TransformationParameterTypeCode
    {
        public const int Input = 0;

        public const int Output = 1;
    }

    /// <summary>
    /// Each value is a full dotted name with the same namespace prefix. Like the int constants,
    /// these strings are inlined into callers, so editing one here does not change code that is
    /// already built.
    /// </summary>
    public static class TransformationTypeName
    {
        public const string Concatenate = "Microsoft.Crm.Transformations.Concatenate";

        public const string Split = "Microsoft.Crm.Transformations.Split";

        public const string Replace = "Microsoft.Crm.Transformations.Replace";

        public const string Substring = "Microsoft.Crm.Transformations.Substring";

        public const string AssignValue = "Microsoft.Crm.Transformations.AssignValue";

        public const string AddToDate = "Microsoft.Crm.Transformations.AddToDate";

        public const string AddToCurrentDate = "Microsoft.Crm.Transformations.AddToCurrentDate";

        public const string AdvancedAddToCurrentDate = "Microsoft.Crm.Transformations.AdvancedAddToCurrentDate";
    }

    /// <summary>
    /// Images use three separate codes: 3 for the plain primary image, 4 for the pre-image and 5
    /// for the post-image, so code that handles any primary image must check all three.
    /// </summary>
    public static class WorkflowDependencyType
    {
        public const int SdkAssociation = 1;

        public const int LocalParameter = 2;

        public const int PrimaryEntityImage = 3;

        public const int PrimaryEntityPreImage = 4;

        public const int PrimaryEntityPostImage = 5;

        public const int RelatedEntityImage = 6;

        public const int CustomEntityDefinition = 7;

        public const int AttributeDefinition = 8;
    }

    public static class LookupSourceType
    {
        public const int Source = 0;

        public const int System = 1;
    }

    public static class QuantitySellingCode
    {
        public const int NoControl = 1;

        public const int Whole = 2;

        public const int WholeAndFraction = 3;
    }

    /// <summary>
    /// None is -1, below every real code, which starts at 0. The codes have gaps, for example 4 is
    /// followed by 10, so they cannot serve as array indexes or be walked by adding one.
    /// </summary>
    public static class TimeZoneCode
    {
        public const int None = -1;

        public const int DatelineStandardTime = 0;

        public const int SamoaStandardTime = 1;

        public const int HawaiianStandardTime = 2;

        public const int AlaskanStandardTime = 3;

        public const int PacificStandardTime = 4;

        public const int MountainStandardTime = 10;

        /// <summary>
        /// MexicoStandardTime2 is 13 while MexicoStandardTime is 30, so the suffix does not follow
        /// the numbers. Pick the constant by its value, not by its name.
        /// </summary>
        public const int MexicoStandardTime2 = 13;

        public const int USMountainStandardTime = 15;

        public const int CentralStandardTime = 20;

        public const int CanadaCentralStandardTime = 25;

        public const int MexicoStandardTime = 30;

        public const int CentralAmericaStandardTime = 33;

        public const int EasternStandardTime = 35;

        public const int USEasternStandardTime = 40;

        public const int SAPacificStandardTime = 45;

        public const int AtlanticStandardTime = 50;

        public const int SAWesternStandardTime = 55;

        public const int PacificSAStandardTime = 56;

        public const int NewfoundlandStandardTime = 60;

        public const int EastSouthAmericaStandardTime = 65;

        public const int SAEasternStandardTime = 70;

        public const int GreenlandStandardTime = 73;

        public const int MidAtlanticStandardTime = 75;

        public const int AzoresStandardTime = 80;

        public const int CapeVerdeStandardTime = 83;

        public const int GmtStandardTime = 85;

        public const int GreenwichStandardTime = 90;

        public const int CentralEuropeStandardTime = 95;

        /// <summary>
        /// CentralEuropeStandardTime (95) and CentralEuropeanStandardTime (100) are separate codes
        /// despite their near-identical names.
        /// </summary>
        public const int CentralEuropeanStandardTime = 100;

        public const int RomanceStandardTime = 105;

        public const int WestEuropeStandardTime = 110;

        public const int WestCentralAfricaStandardTime = 113;

        public const int EastEuropeStandardTime = 115;

        public const int EgyptStandardTime = 120;

        public const int FleStandardTime = 125;

        public const int GtbStandardTime = 130;

        public const int IsraelStandardTime = 135;

        public const int SouthAfricaStandardTime = 140;

        public const int RussianStandardTime = 145;

        public const int ArabStandardTime = 150;

        public const int EastAfricaStandardTime = 155;

        /// <summary>
        /// ArabStandardTime (150), ArabicStandardTime (158) and ArabianStandardTime (165) are three
        /// distinct codes.
        /// </summary>
        public const int ArabicStandardTime = 158;

        public const int IranStandardTime = 160;

        public const int ArabianStandardTime = 165;

        public const int CaucasusStandardTime = 170;

        public const int AfghanistanStandardTime = 175;

        public const int EkaterinburgStandardTime = 180;

        public const int WestAsiaStandardTime = 185;

        public const int IndiaStandardTime = 190;

        public const int NepalStandardTime = 193;

        public const int CentralAsiaStandardTime = 195;

        public const int SriLankaStandardTime = 200;

        public const int NorthCentralAsiaStandardTime = 201;

        public const int MyanmarStandardTime = 203;

        public const int SEAsiaStandardTime = 205;

        public const int NorthAsiaStandardTime = 207;

        public const int ChinaStandardTime = 210;

        public const int SingaporeStandardTime = 215;

        public const int TaipeiStandardTime = 220;

        public const int WestAustraliaStandardTime = 225;

        public const int NorthAsiaEastStandardTime = 227;

        public const int KoreaStandardTime = 230;

        public const int TokyoStandardTime = 235;

        public const int YakutskStandardTime = 240;

        public const int AusCentralStandardTime = 245;

        public const int CentralAustraliaStandardTime = 250;

        public const int AusEasternStandardTime = 255;

        public const int EastAustraliaStandardTime = 260;

        public const int TasmaniaStandardTime = 265;

        public const int VladivostokStandardTime = 270;

        public const int WestPacificStandardTime = 275;

        public const int CentralPacificStandardTime = 280;

        public const int FijiStandardTime = 285;

        public const int NewZealandStandardTime = 290;

        public const int TongaStandardTime = 300;
    }

    /// <summary>
    /// Values grow from User (1) to Global (4) in the order listed, with no zero.
    /// </summary>
    public static class WorkflowScope
    {
        public const int User = 1;

        public const int BusinessUnit = 2;

        public const int Deep = 3;

        public const int Global = 4;
    }

    public static class ReportLinkTypeCode
    {
        public const int DrillThrough = 1;

        public const int SubReport = 2;

        /// <summary>
        /// Both is 3, which equals DrillThrough | SubReport (1 | 2). So a bit test such as (code
        /// &amp; SubReport) != 0 is true for both SubReport and Both.
        /// </summary>
        public const int Both = 3;
    }

    public static class MessageProcessingMode
    {
        public const int Synchronous = 0;

        public const int Asynchronous = 1;
    }

    public static class MessageInvocationSource
    {
        public const int Parent = 0;

        public const int Child = 1;
    }

    public static class MessageAvailability
    {
        public const int Server = 0;

        public const int Client = 1;

        /// <summary>
        /// All is 2, not Server | Client (0 | 1 = 1), so the bit trick that works for report link
        /// codes fails here. Compare for equality.
        /// </summary>
        public const int All = 2;
    }

    public static class QueueTypeCode
    {
        public const int Public = 1;

        public const int Private = 2;

        public const int WorkInProgress = 3;
    }

    public static class ReportVisibilityCode
    {
        public const int ReportsGrid = 1;

        public const int Form = 2;

        public const int Grid = 3;
    }

    public static class SubscriptionType
    {
        public const int Offline = 0;

        public const int Outlook = 1;

        public const int AddressBookProvider = 2;

        public const int DataMigrationWizard = 3;
    }

    public static class SupportedDeployment
    {
        public const int ServerOnly = 0;

        public const int OutlookClientOnly = 1;

        /// <summary>
        /// As with message availability, Both (2) is not the OR of ServerOnly (0) and
        /// OutlookClientOnly (1), so test it by equality.
        /// </summary>
        public const int Both = 2;
    }

    public static class SystemUserAccessMode
    {
        /// <summary>
        /// Full is 0, so an access mode left at its int default reads as Full.
        /// </summary>
        public const int Full = 0;

        public const int SetupUser = 1;

        public const int ReadOnly = 2;

        public const int SupportUser = 3;
    }

    public static class WorkflowStepActivityStatus
    {
        public const int InProgress = 1;

        public const int SuccessfullyCompleted = 2;

        public const int Failed = 3;
    }

    public static class WorkflowType
    {
        public const int Definition = 1;

        public const int Activation = 2;

        public const int Template = 3;
    }

    public static class MessageProcessingStage
    {
        /// <summary>
        /// Only stages 10 and 50 are named. Any other stage number passed around as an int will
        /// match neither constant.
        /// </summary>
        public const int BeforeMainOperationOutsideTransaction = 10;

        public const int AfterMainOperationOutsideTransaction = 50;
    }

    /// <summary>
    /// Apart from None, each value is a distinct power of two, so values combined with | stay
    /// apart: UserOwned | TeamOwned is 3. The enum has no Flags attribute, though, so ToString on
    /// such a combination gives "3" rather than the two names.
    /// </summary>
    public enum eOwnershipTypes
    {
        None = 0,

        UserOwned = 1,

        TeamOwned = 2,

        BusinessOwned = 4,

        OrganizationOwned = 8,

        BusinessParented = 16,
    }

    public enum eAssociatedMenuBehavior
    {
        UseCollectionName = 0,

        UseLabel = 1,

        DoNotDisplay = 2,
    }

    /// <summary>
    /// None is 0, so default(eAttributeRequiredLevel) and any unset field of this type read as
    /// None.
    /// </summary>
    public enum eAttributeRequiredLevel
    {
        None = 0,

        SystemRequired = 1,

        ApplicationRequired = 2,

        Recommended = 3,
    }

    /// <summary>
    /// Unknown (-2) and RC2011 (-1) are negative, so they sort below every release. The 2011 values
    /// are 2011 * 100 + n, from 201100 to 201118. The 2013 updates use eight digits, 2013 * 10000 +
    /// service pack * 100 + n. Every value is still larger than the one listed before it, so &lt;
    /// and &gt; follow release order. For example, RollupUpdate2011_18 (201118) &lt; RTM2013
    /// (201300) &lt; RollupUpdate2013_1 (20130001) &lt; RTM2013SP1 (20130100).
    /// </summary>
    public enum eRollupVersion
    {
        Unknown = -2,

        RC2011 = -1,

        RTM2011 = 201100,

        RollupUpdate2011_1 = 201101,

        RollupUpdate2011_2 = 201102,

        RollupUpdate2011_3 = 201103,

        RollupUpdate2011_4 = 201104,

        RollupUpdate2011_5 = 201105,

        RollupUpdate2011_6 = 201106,

        RollupUpdate2011_7 = 201107,

        RollupUpdate2011_8 = 201108,

        RollupUpdate2011_9 = 201109,

        RollupUpdate2011_10 = 201110,

        RollupUpdate2011_11 = 201111,

        RollupUpdate2011_12 = 201112,

        RollupUpdate2011_13 = 201113,

        RollupUpdate2011_14 = 201114,

        RollupUpdate2011_15 = 201115,

        RollupUpdate2011_16 = 201116,

        RollupUpdate2011_17 = 201117,

        RollupUpdate2011_18 = 201118,

        RTM2013 = 201300,

        RollupUpdate2013_1 = 20130001,

        RollupUpdate2013_2 = 20130002,

        RollupUpdate2013_3 = 20130003,

        RTM2013SP1 = 20130100,

        RollupUpdate2013SP1_1 = 20130101,
    }
}
