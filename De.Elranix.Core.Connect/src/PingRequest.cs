namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Signalisiert <b>&lt;data value="connecttest"&gt;</b>, zum Verbindungstest mit dem
    /// zuständigen Coreserver.
    /// </summary>
    public class PingRequest : Request
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public PingRequest()
            : base()
        {
        }
    }
}
