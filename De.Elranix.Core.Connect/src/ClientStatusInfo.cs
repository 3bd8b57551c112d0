/*
 * Carries one status change of a running request: a ClientStatus value and a readable description
 * of the current activity. Both are fixed at construction and only readable afterwards, so one
 * instance can be passed on unchanged, as Client does when it forwards handler events.
 */
using System;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Statusmeldung des Clients.
    /// </summary>
    public class ClientStatusInfo : EventArgs
    {
        /// <summary>
        /// Neither field is checked, so a null description is stored as given.
        /// </summary>
        private ClientStatus status;
        private string description;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="ClientStatusInfo"/> mit Status und aktueller Tätigkeit.
        /// </summary>
        /// <param name="status"> aktueller Status </param>
        /// <param name="description"> aktuelle Tätigkeit </param>
        public ClientStatusInfo(ClientStatus status, string description)
        {
            this.status = status;
            this.description = description;
        }

        /// <summary>
        /// Liefert den aktuellen Status des Clients zurück.
        /// </summary>
        /// <returns> aktueller Status </returns>
        public ClientStatus Status
        {
            get
            {
                return this.status;
            }
        }

        /// <summary>
        /// Liefert die aktuell ausgeführte Tätigkeit zurück.
        /// </summary>
        /// <returns> aktuelle Tätigkeit </returns>
        public string Description
        {
            get
            {
                return this.description;
            }
        }
    }
}
