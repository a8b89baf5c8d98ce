using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace WelveLio.Common.XrmToolkit.Licensing.Legacy {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LicenseRequest2", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class LicenseRequest2 {
        [DataMember]
        public DateTime CurrentDateTime { get; set; }

        [DataMember]
        public string HardDriveID { get; set; }

        [DataMember]
        public bool IsTerminalServer { get; set; }

        [DataMember]
        public Guid LicenseKey { get; set; }

        [DataMember]
        public string MacAddress { get; set; }

        [DataMember]
        public string ProcessorID { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public Version Version { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LicenseRequest3", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class LicenseRequest3 {
        [DataMember]
        public DateTime CurrentDateTime { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string HardDriveID { get; set; }

        [DataMember]
        public bool IsTerminalServer { get; set; }

        [DataMember]
        public Guid LicenseKey { get; set; }

        [DataMember]
        public string MacAddress { get; set; }

        [DataMember]
        public string ProcessorID { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public Version Version { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="VerifyLicenseResponse2", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class VerifyLicenseResponse2 {
        [DataMember]
        public string ErrorReason { get; set; }

        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string SystemError { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ActivateLicenseResponse2", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class ActivateLicenseResponse2 {
        [DataMember]
        public string ErrorReason { get; set; }

        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string LicenseFile { get; set; }

        [DataMember]
        public string SystemError { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="RequestTrialLicenseResponse2", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class RequestTrialLicenseResponse2 {
        [DataMember]
        public string ErrorReason { get; set; }

        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string LicenseFile { get; set; }

        [DataMember]
        public string SystemError { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DeactivateLicenseResponse2", Namespace="http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy")]
    public partial class DeactivateLicenseResponse2 {
        [DataMember]
        public string ErrorReason { get; set; }

        [DataMember]
        public string SystemError { get; set; }

        [DataMember]
        public bool WasDeactivated { get; set; }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class Licensing2Client : ClientBase<ILicensing2>, ILicensing2 {
        public Licensing2Client(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public RequestTrialLicenseResponse2 RequestTrialLicense(LicenseRequest2 Request) {
            return Channel.RequestTrialLicense(Request);
        }

        public Task<RequestTrialLicenseResponse2> RequestTrialLicenseAsync(LicenseRequest2 Request) {
            return Channel.RequestTrialLicenseAsync(Request);
        }

        public RequestTrialLicenseResponse2 RequestTrialLicense2(LicenseRequest3 Request) {
            return Channel.RequestTrialLicense2(Request);
        }

        public Task<RequestTrialLicenseResponse2> RequestTrialLicense2Async(LicenseRequest3 Request) {
            return Channel.RequestTrialLicense2Async(Request);
        }

        public VerifyLicenseResponse2 VerifyLicense(LicenseRequest2 Request) {
            return Channel.VerifyLicense(Request);
        }

        public Task<VerifyLicenseResponse2> VerifyLicenseAsync(LicenseRequest2 Request) {
            return Channel.VerifyLicenseAsync(Request);
        }

        public ActivateLicenseResponse2 ActivateLicense(LicenseRequest2 Request) {
            return Channel.ActivateLicense(Request);
        }

        public Task<ActivateLicenseResponse2> ActivateLicenseAsync(LicenseRequest2 Request) {
            return Channel.ActivateLicenseAsync(Request);
        }

        public DeactivateLicenseResponse2 DeactivateLicense(LicenseRequest2 Request) {
            return Channel.DeactivateLicense(Request);
        }

        public Task<DeactivateLicenseResponse2> DeactivateLicenseAsync(LicenseRequest2 Request) {
            return Channel.DeactivateLicenseAsync(Request);
        }
    }
}
