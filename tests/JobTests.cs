/*
 * xUnit tests that drive the business classes against a real Repository on a temporary SQLite
 * file. Each test adds rows through the B classes and then checks what reading them back returns.
 * Several tests rely on the database numbering the first row of each table 1. They cover sign-in
 * and token expiry, the master tables, PFI rows, payments with their joined party name, and
 * quotations. For quotations they check the key pair, the status filter and the single-column
 * progress updates.
 */
using Dapper;
using Domain;
using Microsoft.Data.Sqlite;
using RepositoryImplement;
using Xunit;
using B = BusinessImplement;

public class JobTests
{
    /// <summary>
    /// GetTempFileName creates an empty file, and xUnit builds a new instance for each test, so
    /// every test gets its own database and its own schema run.
    /// </summary>
    private readonly string _db = $"Data Source={Path.GetTempFileName()}";
    private readonly Repository _repo;

    public JobTests() => _repo = new Repository(_db);

    [Fact]
    public async Task SignInAndRefreshTokens()
    {
        // The auth contracts have no way to add a user, so the row is inserted directly; as the
        // first row it gets UserId 1, which the tokens below use.
        new SqliteConnection(_db).Execute("insert into Users (UserName, Password) values ('admin', 'secret')");
        var auth = new B.Auth(_repo);
        Assert.Equal("admin", (await auth.Login(new LoginRequest { UserName = "admin", Password = "secret" })).UserName);
        // A wrong password matches no row, so Login returns null.
        Assert.Null(await auth.Login(new LoginRequest { UserName = "admin", Password = "wrong" }));
        await auth.AddToken(new RefreshToken { Token = "live", UserId = 1, Expires = DateTime.UtcNow.AddHours(1) });
        // This token expired a minute ago, so RefreshToken must skip it.
        await auth.AddToken(new RefreshToken { Token = "old", UserId = 1, Expires = DateTime.UtcNow.AddMinutes(-1) });
        var token = await auth.RefreshToken(new RefreshTokenRequest { Token = "live" });
        // UserDetails reaches the user through the token's UserId.
        Assert.Equal("admin", (await auth.UserDetails(token)).UserName);
        Assert.Null(await auth.RefreshToken(new RefreshTokenRequest { Token = "old" }));
        // An unknown token also yields null.
        Assert.Null(await auth.RefreshToken(new RefreshTokenRequest { Token = "none" }));
    }

    [Fact]
    public async Task Units()
    {
        var units = new B.Unit(_repo);
        // UnitId is left out of the insert, and the first unit is expected to be numbered 1.
        Assert.True((await units.AddUnit(new Unit { UnitName = "Kg" })).Success);
        Assert.Equal("Kg", (await units.GetAllUnit()).Data.Single().UnitName);
        Assert.True((await units.UpdateUnit(new Unit { UnitId = 1, UnitName = "Box" })).Success);
        Assert.Equal("Box", (await units.GetUnitById(1)).Data.UnitName);
        Assert.True((await units.DeleteUnit(1)).Success);
        Assert.Equal("Record not found", (await units.GetUnitById(1)).Message);
        // Deleting the same id again changes no row, so Success is false.
        Assert.False((await units.DeleteUnit(1)).Success);
    }

    [Fact]
    public async Task OtherMasters()
    {
        await new B.ItemGroup(_repo).AddItemGroup(new ItemGroup { ItemGroupName = "Pumps" });
        // No unit 2 exists, yet the listing below still expects UnitId 2 back as it was given.
        await new B.ItemMaster(_repo).AddItemMaster(new ItemMaster { ItemName = "P10", ItemGroupId = 1, UnitId = 2 });
        await new B.PartyMaster(_repo).AddPartyMaster(new PartyMaster { PartyName = "Acme" });
        await new B.Terms(_repo).AddTerms(new Terms { Description = "30 days" });
        Assert.Equal("Pumps", (await new B.ItemGroup(_repo).GetItemGroupById(1)).Data.ItemGroupName);
        Assert.Equal(2, (await new B.ItemMaster(_repo).GetAllItemMaster()).Data.Single().UnitId);
        Assert.Equal("Acme", (await new B.PartyMaster(_repo).GetPartyMasterById(1)).Data.PartyName);
        Assert.Equal("30 days", (await new B.Terms(_repo).GetAllTerms()).Data.Single().Description);
    }

    [Fact]
    public async Task ProformaInvoicesIssued()
    {
        var pfi = new B.PFIissued(_repo);
        // The decimal amount and the date are both checked for an exact round-trip.
        await pfi.AddPFIissued(new PFIissued { PartyId = 1, PFIDate = new DateTime(2026, 5, 1), Amount = 1250.75m });
        Assert.Equal(1250.75m, (await pfi.GetAllPFI()).Data.Single().Amount);
        Assert.Equal(new DateTime(2026, 5, 1), (await pfi.GetPFIissuedById(1)).Data.PFIDate);
    }

    [Fact]
    public async Task PaymentsReceived()
    {
        await new B.PartyMaster(_repo).AddPartyMaster(new PartyMaster { PartyName = "Acme" });
        // ReceivedDate stays at its default; PartyId 1 is the party added just above.
        await new B.PaymentReceived(_repo).AddPaymentReceived(new PaymentReceived { PartyId = 1, Amount = 80m });
        Assert.Equal("Acme", (await new B.PaymentReceived(_repo).GetAllPaymentReceived()).Data.Single().PartyName);
    }

    [Fact]
    public async Task Quotations()
    {
        await new B.PartyMaster(_repo).AddPartyMaster(new PartyMaster { PartyName = "Acme" });
        var quotations = new B.Quotation(_repo);
        var q = new Quotation { VNo = "Q1", FinYear = "26-27", PartyId = 1, Amount = 5m, Status = "Open" };
        await quotations.AddQuotation(q);
        // Status changes here too, but UpdateQuotation writes only VDate, PartyId and Amount, so
        // the row stays Open, as the listings below confirm.
        q.Amount = 6m;
        q.Status = "Won";
        Assert.True((await quotations.UpdateQuotation(q)).Success);
        Assert.Equal(6m, (await quotations.GetQuotationById("Q1", "26-27")).Data.Amount);
        var row = (await quotations.GetAllQuotation("Open")).Data.Single();
        Assert.Equal(("Q1", "Acme"), (row.VNo, row.PartyName));
        // No row is Won, so the listing succeeds with empty Data.
        Assert.Empty((await quotations.GetAllQuotation("Won")).Data);
        Assert.True((await quotations.DeleteQuotation("Q1", "26-27")).Success);
        Assert.False((await quotations.GetQuotationById("Q1", "26-27")).Success);
    }

    [Fact]
    public async Task QuotationProgress()
    {
        var quotations = new B.Quotation(_repo);
        await quotations.AddQuotation(new Quotation { VNo = "Q1", FinYear = "26-27", Amount = 5m, Status = "Open" });
        // One object carries every new value; each progress update should copy only its own
        // column, as each Read shows.
        var change = new Quotation { VNo = "Q1", FinYear = "26-27", Status = "Won", DispatchDate = new DateTime(2026, 6, 1),
            ExecutionDate = new DateTime(2026, 7, 1), RejectionReason = "Price" };
        async Task<string> Read()
        {
            var q = (await quotations.GetQuotationById("Q1", "26-27")).Data;
            // Missing dates print as empty and Amount prints as a whole number, so right after the
            // status update this reads Won||||5.
            return $"{q.Status}|{q.DispatchDate?.Month}|{q.ExecutionDate?.Month}|{q.RejectionReason}|{q.Amount:0}";
        }
        await quotations.UpdateStatus(change);
        Assert.Equal("Won||||5", await Read());
        await quotations.UpdateDispatch(change);
        Assert.Equal("Won|6|||5", await Read());
        await quotations.UpdateExecution(change);
        Assert.Equal("Won|6|7||5", await Read());
        await quotations.UpdateRejection(change);
        Assert.Equal("Won|6|7|Price|5", await Read());
    }
}
