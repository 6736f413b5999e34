// Stand-in for the SLTMain COM library (the case server): the installed-feature (licence) switches
// (Features, FeaturesClass, IFeatures, FeatureEnum) and the sign-in (Authenticator, AuthenicatorResultType), which
// the product does against Active Directory and the stand-in against a users file.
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
        // The installed features are listed by name in appSettings "InstalledFeatures" (none by default).
        public bool IsFeatureInstalled(FeatureEnum feature)
        {
            string installed = System.Configuration.ConfigurationManager.AppSettings["InstalledFeatures"] ?? string.Empty;
            foreach (string name in installed.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                if (string.Equals(name, feature.ToString(), StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        // The server's folder: the data root.
        public string GetServerPath()
        {
            return DataRoot.Path;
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

    /// <summary>Checks user names and passwords and the user's groups against Users.ini under the data root:
    /// one [user] section each, with Password, Groups (separated by ;) and UserType.</summary>
    public class Authenticator
    {
        private static IniStore Users
        {
            get { return new IniStore(DataRoot.Combine("Users.ini")); }
        }

        public AuthenicatorResultType Authenticate(ref string userName, string password, ref VELRONOR.IStringCollection groups)
        {
            if (!IsPassword(userName, password))
                return AuthenicatorResultType.ResponseFailure;
            groups = GroupsOf(userName);
            return groups.Count == 0 ? AuthenicatorResultType.AuthenticatorSuccessNoGroup : AuthenicatorResultType.AuthenticatorSuccessWithAD;
        }

        // The user's groups in the users file.
        internal static VELRONOR.IStringCollection GroupsOf(string userName)
        {
            VELRONOR.IStringCollection groups = new BELDEVIK.DefaultStringCollectionClass();
            foreach (string group in Users.Read(userName, "Groups").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                groups.Add(group.Trim());
            return groups;
        }

        public string GetUserType(ref string userName, string password)
        {
            return IsPassword(userName, password) ? Users.Read(userName, "UserType") : string.Empty;
        }

        public AuthenicatorResultType Update(string userName, string oldPassword, string newPassword)
        {
            if (!IsPassword(userName, oldPassword))
                return AuthenicatorResultType.ResponseFailure;
            Users.Write(userName, "Password", newPassword);
            return AuthenicatorResultType.AuthenticatorSuccessWithAD;
        }

        private static bool IsPassword(string userName, string password)
        {
            string stored = string.IsNullOrEmpty(userName) ? string.Empty : Users.Read(userName, "Password");
            return stored.Length > 0 && stored == password;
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
