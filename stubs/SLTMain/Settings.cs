// Stand-in for the SLTMain COM library (the case server): the persistent per-user settings stores
// (Settings, SettingsClass, SettingsCase and their interface ISettings), INI files under the data root.
using System;

namespace SLTMain
{
    /// <summary>A persistent key/value store, with optional sections.</summary>
    public interface ISettings
    {
        string get_Key(string key);
        void set_Key(string key, string value);
        string get_SectionKey(string section, string key);
        void set_SectionKey(string section, string key, string value);
    }

    /// <summary>The global settings store of a user (CaseInformation.SettingsGlobal or new Settings()); with no
    /// user name, the settings of all users. Kept in Settings.ini under the data root or the user's profile.</summary>
    public class Settings : ISettings
    {
        private const string DefaultSection = "Settings";

        // The user whose settings a standalone store reads and writes; set before use.
        public string UserName { get; set; }

        protected virtual string FilePath
        {
            get
            {
                return string.IsNullOrEmpty(UserName)
                    ? DataRoot.Combine("Settings.ini")
                    : DataRoot.Combine("Profiles", UserName, "Settings.ini");
            }
        }

        public string this[string key]
        {
            get { return get_Key(key); }
            set { set_Key(key, value); }
        }

        public string get_Key(string key)
        {
            return get_SectionKey(DefaultSection, key);
        }

        public void set_Key(string key, string value)
        {
            set_SectionKey(DefaultSection, key, value);
        }

        public string get_SectionKey(string section, string key)
        {
            return new IniStore(FilePath).Read(section, key);
        }

        public void set_SectionKey(string section, string key, string value)
        {
            new IniStore(FilePath).Write(section, key, value);
        }
    }

    /// <summary>The coclass spelling of Settings.</summary>
    public class SettingsClass : Settings
    {
    }

    /// <summary>The settings store of a user within one case (CaseInformation.SettingsCase), kept in Settings.ini
    /// of the user's folder under Profiles in the case's data folder.</summary>
    public class SettingsCase : Settings
    {
        private readonly string m_CaseDirectory;

        internal SettingsCase(string caseDirectory, string userName)
        {
            m_CaseDirectory = caseDirectory;
            UserName = userName;
        }

        protected override string FilePath
        {
            get { return DataRoot.LocalPath(m_CaseDirectory + "\\Profiles\\" + UserName + "\\Settings.ini"); }
        }
    }
}
