namespace Common.Business.Lohn.Data.Contract.Models
{
    using System;
    using Common.Business.Lohn.Data.Provider.Contract;


    /// <summary>
    /// Eine Vergleichszeile des Abgleichs: ein Feld mit dem externen, dem internen und dem zu übernehmenden Wert.
    /// </summary>
    public class MergeModel
    {
        #region Konstruktoren

        /// <summary>
        /// Erstellt eine Vergleichszeile ohne Importposition.
        /// </summary>
        public MergeModel(string id, string name, string importName, Type type, int groupId, string label, object valueExtern, object valueIntern, XsdSimpleType simpleType)
            : this(id, name, importName, -1, type, groupId, label, valueExtern, valueIntern, simpleType)
        {
        }


        /// <summary>
        /// Erstellt eine Vergleichszeile; der zu übernehmende Wert ist der externe, wenn es ihn gibt, sonst der interne.
        /// </summary>
        public MergeModel(string id, string name, string importName, int importPosition, Type type, int groupId, string label, object valueExtern, object valueIntern, XsdSimpleType simpleType)
        {
            this.Id = id;
            this.Name = name;
            this.ImportName = importName;
            this.ImportPosition = importPosition;
            this.Type = type;
            this.GroupId = groupId;
            this.Label = label;
            this.ValueExtern = valueExtern;
            this.ValueIntern = valueIntern;
            this.ValueUse = valueExtern ?? valueIntern;
            this.SimpleType = simpleType;
            this.IsMergeable = true;
            this.GroupOrder = -1;
            this.Order = -1;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Eindeutiger Pfad des Feldes im Personal-Dokument.
        /// </summary>
        public string Id { get; private set; }


        /// <summary>
        /// Name des Feldes.
        /// </summary>
        public string Name { get; private set; }


        /// <summary>
        /// Schlüssel des Feldes im Lohnprogramm.
        /// </summary>
        public string ImportName { get; private set; }


        /// <summary>
        /// Position des Schlüssels im Lohnprogramm; -1, wenn keine.
        /// </summary>
        public int ImportPosition { get; private set; }


        /// <summary>
        /// Typ des Wertes.
        /// </summary>
        public Type Type { get; private set; }


        /// <summary>
        /// Gruppe des Feldes.
        /// </summary>
        public int GroupId { get; private set; }


        /// <summary>
        /// Anzeigetext des Feldes.
        /// </summary>
        public string Label { get; private set; }


        /// <summary>
        /// Externer Wert.
        /// </summary>
        public object ValueExtern { get; private set; }


        /// <summary>
        /// Interner Wert.
        /// </summary>
        public object ValueIntern { get; set; }


        /// <summary>
        /// Zu übernehmender Wert.
        /// </summary>
        public object ValueUse { get; set; }


        /// <summary>
        /// Einfacher Typ des Feldes im Schema; null, wenn keiner.
        /// </summary>
        public XsdSimpleType SimpleType { get; private set; }


        /// <summary>
        /// Gibt an, ob der zu übernehmende Wert schreibgeschützt ist.
        /// </summary>
        public bool IsValueUseReadOnly { get; set; }


        /// <summary>
        /// Gibt an, ob der Wert nicht übernommen wird.
        /// </summary>
        public bool IsNotAccept { get; set; }


        /// <summary>
        /// Gibt an, ob <see cref="IsNotAccept"/> schreibgeschützt ist.
        /// </summary>
        public bool IsNotAcceptReadOnly { get; set; }


        /// <summary>
        /// Gibt an, ob das Feld abgeglichen werden kann.
        /// </summary>
        public bool IsMergeable { get; set; }


        /// <summary>
        /// Anzeigetext der Gruppe.
        /// </summary>
        public string GroupLabel { get; set; }


        /// <summary>
        /// Reihenfolge der Gruppe; -1, wenn noch nicht bestimmt.
        /// </summary>
        public int GroupOrder { get; set; }


        /// <summary>
        /// Reihenfolge des Feldes in der Gruppe; -1, wenn noch nicht bestimmt.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
