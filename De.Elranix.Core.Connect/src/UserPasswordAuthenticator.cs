/*
 * Holds a user name and password for basic authentication with the server, taken either from two
 * arguments or from the client.username and client.password entries of a configuration collection.
 * Both constructors reject a null or empty value, so an instance always carries two non-empty
 * strings, which the getters return unchanged.
 */
using System.Collections.Specialized;
using De.Elranix.Core.Connect.Util;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Erfüllt die Basis-Authentifizierung für die Kommunikation mit CORE. Dafür wird bei der Erzeugung
    /// einer Instanz dieser Klasse der Benutzername und das Kennwort angegeben.
    /// </summary>
    public class UserPasswordAuthenticator : ClientAuthenticator
    {
        /// <summary>
        /// Both fields are assigned only in the constructors and have no setter, so the credentials
        /// cannot change after construction.
        /// </summary>
        private string userName;
        private string password;

        /// <summary>
        /// Erzeugt einen neuen Authentifikator zur Authentifizierung mit Benutzername und Kennwort.
        /// </summary>
        /// <param name="userName"> Client-Kennung zur Basisauthentifizierung </param>
        /// <param name="password"> Client-Passwort zur Basisauthentifizierung </param>
        public UserPasswordAuthenticator(string userName, string password)
        {
            Contract.CheckArgumentNullOrEmpty("Benutzername", userName);
            Contract.CheckArgumentNullOrEmpty("Kennwort", password);

            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Erzeugt einen neuen Authentifikator anhand der in den Konfigurationsdaten angegebenen Werte für den Benutzernamen und das Kennwort.
        /// </summary>
        /// <param name="properties"> Konfigurationsdaten des Clients (Benutzername, Passwort etc.) </param>
        public UserPasswordAuthenticator(NameValueCollection properties)
        {
            Contract.CheckArgumentNull("Properties", properties);
            // The NameValueCollection indexer yields null for a missing key, which the checks
            // below then reject, so an absent entry fails like an empty one.
            userName = properties[Client.PROPERTY_USERNAME];
            password = properties[Client.PROPERTY_PASSWORD];

            Contract.CheckArgumentNullOrEmpty("Benutzername", userName);
            Contract.CheckArgumentNullOrEmpty("Kennwort", password);
        }

        /// <summary>
        /// Returns the current user name from this authenticator.
        /// </summary>
        /// <returns> user name </returns>
        public string UserName
        {
            get
            {
                return userName;
            }
        }

        /// <summary>
        /// Returns the current password from this authenticator.
        /// </summary>
        /// <returns> password </returns>
        public string Password
        {
            get
            {
                return password;
            }
        }
    }
}
