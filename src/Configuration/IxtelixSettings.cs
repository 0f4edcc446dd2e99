using System.IO;

namespace TalnoTor.Configuration.DesignTime
{
    /// <summary>
    /// Design-time settings, read once from IxtelixSettings.ini beside this assembly: one
    /// "Name=value" a line (ActiveProjectDebugPath, ConnectionString, Security.ModuleId). A
    /// relative ActiveProjectDebugPath is taken from the file's folder.
    /// </summary>
    public class IxtelixSettings
    {
        private static IxtelixSettings _settings;

        public static IxtelixSettings Settings
        {
            get
            {
                if ( _settings == null )
                    _settings = new IxtelixSettings( Path.Combine( Path.GetDirectoryName( typeof( IxtelixSettings ).Assembly.Location ), "IxtelixSettings.ini" ) );
                return _settings;
            }
        }

        private IxtelixSettings( string fileName )
        {
            Security = new IxtelixSecuritySettings();
            if ( !File.Exists( fileName ) )
                return;
            foreach ( string line in File.ReadAllLines( fileName ) )
            {
                int equals = line.IndexOf( '=' );
                if ( equals < 0 )
                    continue;
                string name = line.Substring( 0, equals ).Trim();
                string value = line.Substring( equals + 1 ).Trim();
                if ( name == "ActiveProjectDebugPath" )
                    ActiveProjectDebugPath = Path.GetFullPath( Path.Combine( Path.GetDirectoryName( fileName ), value ) );
                else if ( name == "ConnectionString" )
                    ConnectionString = value;
                else if ( name == "Security.ModuleId" )
                    Security.ModuleId = value;
            }
        }

        /// <summary>
        /// Folder of the active project's build output, searched for its .EXE.
        /// </summary>
        public string ActiveProjectDebugPath { get; set; }

        /// <summary>
        /// Connection string of the database that holds the security tables.
        /// </summary>
        public string ConnectionString { get; set; }

        public IxtelixSecuritySettings Security { get; private set; }
    }

    public class IxtelixSecuritySettings
    {
        private string _moduleId = "";

        /// <summary>
        /// The system module whose functions and operations are offered; "" when unset.
        /// </summary>
        public string ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
    }
}
