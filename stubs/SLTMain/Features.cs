// Stand-in for the SLTMain COM library (the case server): the installed-feature (licence) switches
// (Features, FeaturesClass, IFeatures, FeatureEnum) and the sign-in (Authenticator, AuthenicatorResultType).
using System;

namespace SLTMain
{
    /// <summary>Which licensed features are installed on this server.</summary>
    public interface IFeatures
    {
        bool IsFeatureInstalled(FeatureEnum feature);
        string GetServerPath();
    }

    /// <summary>The installed features of this server.</summary>
    public class Features : IFeatures
    {
        public bool IsFeatureInstalled(FeatureEnum feature)
        {
            throw new NotImplementedException("Features.IsFeatureInstalled");
        }

        public string GetServerPath()
        {
            throw new NotImplementedException("Features.GetServerPath");
        }
    }

    /// <summary>The coclass spelling of Features.</summary>
    public class FeaturesClass : Features
    {
    }

    /// <summary>The licensed features the code asks about; each feature once.</summary>
    public enum FeatureEnum
    {
        // the Enterprise edition: licence manager (ULM), Enterprise ADO server, Enterprise document repositories
        ULM = 1,
        enRelativityCore = 2,
        enhSearchAggregatedSearch = 3,
        eWebBlaze = 4,
        FeatureWebBlazeReview = 5,
        ReviewAdvanced = 6,
        FeatureFieldPermissions = 7,
        FeatureEnumAutomation = 8,
        FeatureEnumSLTDATA = 9
    }

    /// <summary>Checks user names and passwords and the user's groups.</summary>
    public class Authenticator
    {
        public AuthenicatorResultType Authenticate(ref string userName, string password, ref VELRONOR.IStringCollection groups)
        {
            throw new NotImplementedException("Authenticator.Authenticate");
        }

        public string GetUserType(ref string userName, string password)
        {
            throw new NotImplementedException("Authenticator.GetUserType");
        }

        public AuthenicatorResultType Update(string userName, string oldPassword, string newPassword)
        {
            throw new NotImplementedException("Authenticator.Update");
        }
    }

    /// <summary>Result of a sign-in or a password change; 0 = unknown error.</summary>
    public enum AuthenicatorResultType
    {
        ResponseError = 0,
        AuthenticatorSuccessWithAD = 1,
        AuthenticatorSuccessNoGroup = 2,
        AuthenticatorLicenseFailure = 3,
        ResponseFailure = 4
    }
}
