// Stand-in for the SLTMain COM library (the case server): the persistent per-user settings stores
// (Settings, SettingsClass, SettingsCase and their interface ISettings).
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

    /// <summary>The global settings store of a user (CaseInformation.SettingsGlobal or new Settings()).</summary>
    public class Settings : ISettings
    {
        // The user whose settings a standalone store reads and writes; set before use.
        public string UserName { get; set; }

        public string this[string key]
        {
            get { throw new NotImplementedException("Settings.this[]"); }
            set { throw new NotImplementedException("Settings.this[]"); }
        }

        public string get_Key(string key)
        {
            throw new NotImplementedException("Settings.get_Key");
        }

        public void set_Key(string key, string value)
        {
            throw new NotImplementedException("Settings.set_Key");
        }

        public string get_SectionKey(string section, string key)
        {
            throw new NotImplementedException("Settings.get_SectionKey");
        }

        public void set_SectionKey(string section, string key, string value)
        {
            throw new NotImplementedException("Settings.set_SectionKey");
        }
    }

    /// <summary>The coclass spelling of Settings.</summary>
    public class SettingsClass : Settings
    {
    }

    /// <summary>The settings store of a user within one case (CaseInformation.SettingsCase).</summary>
    public class SettingsCase : Settings
    {
    }
}
