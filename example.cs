/*
 * Builds a throwaway SQLite database, adds a party and a quotation, moves the quotation to
 * Accepted, lists accepted quotations with their party names, then tries to delete a quotation
 * that was never added.
 */
#:project src/Enterprise.csproj
#:property PublishAot=false
using Domain;
using RepositoryImplement;
using B = BusinessImplement;

// Removing the old file lets the Repository constructor run the schema on an empty file, so the
// party below gets id 1.
File.Delete("example.db");
var repository = new Repository("Data Source=example.db");
var parties = new B.PartyMaster(repository);
var quotations = new B.Quotation(repository);
Console.WriteLine("Party: " + (await parties.AddPartyMaster(new PartyMaster { PartyName = "Acme Traders" })).Message);
// PartyId 1 points at the party added above.
var quotation = new Quotation { VNo = "Q-1", FinYear = "2026-27", VDate = DateTime.Today, PartyId = 1, Amount = 1500m, Status = "Open" };
Console.WriteLine("Quotation: " + (await quotations.AddQuotation(quotation)).Message);
quotation.Status = "Accepted";
Console.WriteLine("Status: " + (await quotations.UpdateStatus(quotation)).Message);
foreach (var row in (await quotations.GetAllQuotation("Accepted")).Data)
    Console.WriteLine($"{row.VNo} {row.PartyName} {row.Amount} {row.Status}");
// No quotation Q-9 exists, so the delete changes no row and prints Record not found.
Console.WriteLine("Delete Q-9: " + (await quotations.DeleteQuotation("Q-9", "2026-27")).Message);
