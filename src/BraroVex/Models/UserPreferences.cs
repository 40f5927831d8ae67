using BraroVex.Properties;

namespace BraroVex.Models
{
    /// <summary>
    /// The choices kept between runs: the data directory, the tag type and the COM port.
    /// </summary>
    public class UserPreferences
    {
        public string PgrmDataDirectory { get; set; }
        public string PgrmTagType { get; set; }
        public string PgrmComPort { get; set; }

        public void Load()
        {
            PgrmDataDirectory = Settings.Default.PgrmDataPath;
            PgrmTagType = Settings.Default.TagTypeProp;
            PgrmComPort = Settings.Default.ComPortProp;
        }

        public void Save()
        {
            Settings.Default.PgrmDataPath = PgrmDataDirectory;
            Settings.Default.TagTypeProp = PgrmTagType;
            Settings.Default.ComPortProp = PgrmComPort;
            Settings.Default.Save();
        }
    }
}
