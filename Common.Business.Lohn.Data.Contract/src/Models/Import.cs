namespace Common.Business.Lohn.Data.Contract.Models
{
    /// <summary>
    /// Ein Importsatz für das Lohnprogramm: Schlüssel, Wert und Position.
    /// </summary>
    public class Import
    {
        #region Konstruktoren

        /// <summary>
        /// Erstellt einen Importsatz ohne Position.
        /// </summary>
        public Import(string name, string value)
            : this(name, value, -1)
        {
        }


        /// <summary>
        /// Erstellt einen Importsatz.
        /// </summary>
        public Import(string name, string value, int position)
        {
            this.Name = name;
            this.Value = value;
            this.Position = position;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Schlüssel im Lohnprogramm.
        /// </summary>
        public string Name { get; private set; }


        /// <summary>
        /// Wert.
        /// </summary>
        public string Value { get; private set; }


        /// <summary>
        /// Position des Schlüssels; -1, wenn keine.
        /// </summary>
        public int Position { get; private set; }

        #endregion
    }
}
