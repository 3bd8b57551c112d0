/*
 * Example of the Lohn mapper: opens the payroll program's data file, maps one employee to a Personal (intern) and the
 * firm to a LohnFirma, reads an external Personal document, merges both into comparison rows, maps the rows back to a
 * Personal and to import records for the payroll program, printing each result.
 * Start: LohnMapperExample <data file> <Mandant> <employee id> <billing month MM.yyyy> <external Personal XML>
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider;
using Common.Business.Lohn.Mapper;
using RConnect.Definitions;

// Das Lohnprogramm liest und schreibt seine Werte in deutscher Kultur.
CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");

Bibliothek bibliothek = Bibliothek.Open(args[0]);
try
{
    IMandant mandant = bibliothek.GetMandant(int.Parse(args[1], CultureInfo.InvariantCulture));
    IPersonal personal = bibliothek.GetPersonal(mandant, args[2]);
    DateTime monat = DateTime.ParseExact(args[3], "MM.yyyy", CultureInfo.InvariantCulture);
    var provider = new XsdDataProvider();

    Personal personalIntern = MapperFactory.CreateLohnToPersonal(mandant, personal, bibliothek.GetPersonalVersion(personal), provider).Map();
    Print("Personal (intern)", personalIntern);
    Print("LohnFirma", MapperFactory.CreateLohnToLohnFirma(mandant, bibliothek.GetFirma(mandant), monat, provider).Map());

    Personal personalExtern;
    using (var stream = File.OpenRead(args[4]))
        personalExtern = (Personal)new XmlSerializer(typeof(Personal)).Deserialize(stream);

    var rows = MapperFactory.CreatePersonalToModels(personalExtern, personalIntern, provider).Map().ToList();
    Console.WriteLine("== Vergleichszeilen (Gruppe | Feld | extern | intern | Übernahme)");
    foreach (var row in rows)
        Console.WriteLine($"{row.GroupLabel} | {row.Label} | {row.ValueExtern} | {row.ValueIntern} | {row.ValueUse}");

    uint mandantenNr = (uint)mandant.MandantNr;
    Print("Personal (zusammengeführt)", MapperFactory.CreateModelsToPersonal(mandantenNr, args[2], monat, rows, provider).Map());

    Console.WriteLine("== Importsätze (Name | Position | Wert)");
    foreach (var import in MapperFactory.CreateModelsToLohnImport(mandantenNr, string.Empty, monat, string.Empty, rows, provider).Map())
        Console.WriteLine($"{import.Name} | {import.Position} | {import.Value}");
}
finally
{
    bibliothek.Close();
}

// Gibt ein Dokument mit Überschrift als eingerücktes XML aus.
void Print<T>(string title, T document)
{
    Console.WriteLine("== " + title);
    using (var writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
        new XmlSerializer(typeof(T)).Serialize(writer, document);
    Console.WriteLine();
}
