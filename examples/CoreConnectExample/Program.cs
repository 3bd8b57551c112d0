/*
 * Example of CORE.connect: reads the client settings from a properties file and sends a ping, a
 * check delivery, a data delivery of a DatML/RAW file, the protocol request for the entry stamp
 * it got and a survey definition request, printing each answer.
 * Start: CoreConnectExample <client.properties> <DatML/RAW file>
 */
using System;
using System.Collections.Specialized;
using System.IO;
using De.Elranix.Core.Connect;
using De.Elranix.Core.Connect.Document;

NameValueCollection properties = PropertiesFile.Read(args[0]);
Client client = new Client(new UserPasswordAuthenticator(properties), properties);
client.StatusChanged += (sender, info) => Console.WriteLine("  [" + info.Status + "] " + info.Description);

DatMLRawDocument data = new DatMLRawDocument();
data.SetContentFromFile(args[1]);
string fileName = Path.GetFileName(args[1]);
string entryStamp = null;

Run("Verbindungstest", () => client.Send(new PingRequest()));
Run("Prüfauftrag", () => client.Send(new CheckDeliveryRequest(data, fileName) { InspectionLevel = InspectionLevel.Data }));
Run("Datenlieferung", () => client.Send(new DataDelivery(data, fileName)));
Run("Protokollabruf", () => client.Send(entryStamp == null ? new ProtocolRequest() : new ProtocolRequest(entryStamp)));
Run("Erhebungsbeschreibung", () => client.Send(new SurveyDefinitionRequest(
    properties["example.statistic"], properties["example.period"], properties["example.collector"])));

// Sendet eine Anfrage und gibt Status, Eingangsstempel, Ressource-ID und Dokumente der Antwort aus.
void Run(string name, Func<Response> send)
{
    Console.WriteLine(name + ":");
    try
    {
        Response response = send();
        Console.WriteLine("  " + response.StatusText());
        switch (response)
        {
            case ResponseToDataDelivery delivery:
                if (delivery.IsOk())
                    Console.WriteLine("  Eingangsstempel: " + (entryStamp = delivery.EntryStamp));
                Print(delivery.Protocol);
                break;
            case ResponseToCheckDeliveryRequest check:
                Print(check.Protocol);
                break;
            case ResponseToProtocolRequest protocol when protocol.IsOk():
                Print(protocol.Protocol);
                break;
            case ResponseToSurveyDefinitionRequest survey when survey.IsOk():
                Console.WriteLine("  Ressource-ID: " + survey.ResourceId);
                Print(survey.SurveyDefinition);
                break;
        }
    }
    catch (IncompleteRequestException e)
    {
        Console.WriteLine("  Abgelehnt: " + e.Message);
    }
}

void Print(CoreDocument document)
{
    if (document != null)
        Console.WriteLine(document.GetContent());
}
