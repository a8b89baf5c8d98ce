using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace WelveLio.Common.XrmToolkit.Licensing.Legacy {
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="XrmToolkit.Licensing.Legacy.ILicensing2")]
    public interface ILicensing2 {
        [OperationContract(Action="http://tempuri.org/ILicensing2/RequestTrialLicense", ReplyAction="http://tempuri.org/ILicensing2/RequestTrialLicenseResponse")]
        RequestTrialLicenseResponse2 RequestTrialLicense(LicenseRequest2 Request);

        [OperationContract(Action="http://tempuri.org/ILicensing2/RequestTrialLicense", ReplyAction="http://tempuri.org/ILicensing2/RequestTrialLicenseResponse")]
        Task<RequestTrialLicenseResponse2> RequestTrialLicenseAsync(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/RequestTrialLicense2", ReplyAction="http://tempuri.org/ILicensing2/RequestTrialLicense2Response")]
        RequestTrialLicenseResponse2 RequestTrialLicense2(LicenseRequest3 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/RequestTrialLicense2", ReplyAction="http://tempuri.org/ILicensing2/RequestTrialLicense2Response")]
        Task<RequestTrialLicenseResponse2> RequestTrialLicense2Async(LicenseRequest3 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/VerifyLicense", ReplyAction="http://tempuri.org/ILicensing2/VerifyLicenseResponse")]
        VerifyLicenseResponse2 VerifyLicense(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/VerifyLicense", ReplyAction="http://tempuri.org/ILicensing2/VerifyLicenseResponse")]
        Task<VerifyLicenseResponse2> VerifyLicenseAsync(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/ActivateLicense", ReplyAction="http://tempuri.org/ILicensing2/ActivateLicenseResponse")]
        ActivateLicenseResponse2 ActivateLicense(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/ActivateLicense", ReplyAction="http://tempuri.org/ILicensing2/ActivateLicenseResponse")]
        Task<ActivateLicenseResponse2> ActivateLicenseAsync(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/DeactivateLicense", ReplyAction="http://tempuri.org/ILicensing2/DeactivateLicenseResponse")]
        DeactivateLicenseResponse2 DeactivateLicense(LicenseRequest2 Request);
        
        [OperationContract(Action="http://tempuri.org/ILicensing2/DeactivateLicense", ReplyAction="http://tempuri.org/ILicensing2/DeactivateLicenseResponse")]
        Task<DeactivateLicenseResponse2> DeactivateLicenseAsync(LicenseRequest2 Request);
    }
}
