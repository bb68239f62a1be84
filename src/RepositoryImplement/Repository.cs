/*
 * Implements every repository contract on one SQLite database through Dapper, building SQL text
 * from each domain type's name and property names. The public members are one-line forwards to a
 * few helpers: Insert, Update and Set compose statements and hand them to Write, Get goes through
 * One, and the listings use All. Each public call runs through Run on its own short-lived
 * connection, so the class keeps only the connection string between calls. Write and One turn
 * affected-row counts or missing rows into the shared ApiResponse shape via Reply.
 */
using Dapper;
using Domain;
using InterfaceManager.RepositoryInterface;
using Microsoft.Data.Sqlite;
using Answer = Domain.ApiResponse<string>;

namespace RepositoryImplement
{
    /// <summary>
    /// Tables and columns are named as the domain types and their properties; the first property is the key.
    /// </summary>
    public class Repository : IAuthRepo, IUnitRepo, IItemGroupRepo, IItemMasterRepo, IPartyMasterRepo,
        ITermsRepo, IPFIissuedRepo, IPaymentReceivedRepo, IQuotationRepo
    {
        /// <summary>
        /// Composite key clause for Quotation, reused for update, delete and lookup; the VNo and
        /// FinYear parameters come from a Quotation or from an anonymous object.
        /// </summary>
        private const string QuotationKey = "VNo = @VNo and FinYear = @FinYear";
        private readonly string _connectionString;

        /// <summary>
        /// Every construction runs the embedded schema script once on its own connection. If the
        /// resource is missing, GetManifestResourceStream returns null and the StreamReader
        /// constructor throws.
        /// </summary>
        public Repository(string connectionString)
        {
            _connectionString = connectionString;
            using var schema = new StreamReader(typeof(Repository).Assembly.GetManifestResourceStream("Enterprise.schema.sql"));
            using var db = new SqliteConnection(connectionString);
            db.Execute(schema.ReadToEnd());
        }

        /// <summary>
        /// Name and password must both match exactly; no match yields null through
        /// QueryFirstOrDefaultAsync.
        /// </summary>
        public Task<Users> Login(LoginRequest request) => Run(db => db.QueryFirstOrDefaultAsync<Users>(
            "select * from Users where UserName = @UserName and Password = @Password", request));
        /// <summary>
        /// All three RefreshToken columns are inserted, because this type has no database-numbered
        /// key.
        /// </summary>
        public Task<Answer> AddToken(RefreshToken refreshTokenEntity) => Insert(refreshTokenEntity, false);
        /// <summary>
        /// Only tokens expiring after the current UTC time are found; for example, one that expired
        /// a minute ago yields null.
        /// </summary>
        public Task<RefreshToken> RefreshToken(RefreshTokenRequest request) => Run(db => db.QueryFirstOrDefaultAsync<RefreshToken>(
            "select * from RefreshToken where Token = @Token and Expires > @now", new { request.Token, now = DateTime.UtcNow }));
        /// <summary>
        /// The user is found by token alone, and Expires is not checked in this query.
        /// </summary>
        public Task<Users> UserDetails(RefreshToken response) => Run(db => db.QueryFirstOrDefaultAsync<Users>(
            "select u.* from Users u join RefreshToken t on t.UserId = u.UserId where t.Token = @Token", response));

        public Task<Answer> AddUnit(Unit obj) => Insert(obj);
        public Task<Answer> UpdateUnit(Unit obj) => Update(obj);
        public Task<Answer> DeleteUnit(int unitId) => Delete<Unit>(unitId);
        public Task<ApiResponse<Unit>> GetUnitById(int unitId) => Get<Unit>(unitId);
        public Task<ApiResponse<IList<Unit>>> GetAllUnit() => All<Unit>();

        public Task<Answer> AddItemGroup(ItemGroup obj) => Insert(obj);
        public Task<Answer> UpdateItemGroup(ItemGroup obj) => Update(obj);
        public Task<Answer> DeleteItemGroup(int itemGroupId) => Delete<ItemGroup>(itemGroupId);
        public Task<ApiResponse<ItemGroup>> GetItemGroupById(int itemGroupId) => Get<ItemGroup>(itemGroupId);
        public Task<ApiResponse<IList<ItemGroup>>> GetAllItemGroup() => All<ItemGroup>();

        public Task<Answer> AddItemMaster(ItemMaster obj) => Insert(obj);
        public Task<Answer> UpdateItemMaster(ItemMaster obj) => Update(obj);
        public Task<Answer> DeleteItemMaster(int itemId) => Delete<ItemMaster>(itemId);
        public Task<ApiResponse<ItemMaster>> GetItemMasterById(int itemId) => Get<ItemMaster>(itemId);
        public Task<ApiResponse<IList<ItemMaster>>> GetAllItemMaster() => All<ItemMaster>();

        public Task<Answer> AddPartyMaster(PartyMaster obj) => Insert(obj);
        public Task<Answer> UpdatePartyMaster(PartyMaster obj) => Update(obj);
        public Task<Answer> DeletePartyMaster(int partyId) => Delete<PartyMaster>(partyId);
        public Task<ApiResponse<PartyMaster>> GetPartyMasterById(int partyId) => Get<PartyMaster>(partyId);
        public Task<ApiResponse<IList<PartyMaster>>> GetAllPartyMaster() => All<PartyMaster>();

        public Task<Answer> AddTerms(Terms obj) => Insert(obj);
        public Task<Answer> UpdateTerms(Terms obj) => Update(obj);
        public Task<Answer> DeleteTerms(int termsId) => Delete<Terms>(termsId);
        public Task<ApiResponse<Terms>> GetTermsById(int termsId) => Get<Terms>(termsId);
        public Task<ApiResponse<IList<Terms>>> GetAllTerms() => All<Terms>();

        public Task<Answer> AddPFIissued(PFIissued obj) => Insert(obj);
        public Task<Answer> UpdatePFIissued(PFIissued obj) => Update(obj);
        public Task<Answer> DeletePFIissued(int id) => Delete<PFIissued>(id);
        public Task<ApiResponse<PFIissued>> GetPFIissuedById(int id) => Get<PFIissued>(id);
        public Task<ApiResponse<IList<PFIissued>>> GetAllPFI() => All<PFIissued>();

        public Task<Answer> AddPaymentReceived(PaymentReceived obj) => Insert(obj);
        public Task<Answer> UpdatePaymentReceived(PaymentReceived obj) => Update(obj);
        public Task<Answer> DeletePaymentReceived(int id) => Delete<PaymentReceived>(id);
        public Task<ApiResponse<PaymentReceived>> GetPaymentReceivedById(int id) => Get<PaymentReceived>(id);
        /// <summary>
        /// The left join keeps payments whose party row is missing, leaving PartyName null.
        /// </summary>
        public Task<ApiResponse<IList<PaymentReceivedList>>> GetAllPaymentReceived() => All<PaymentReceivedList>(
            "select p.*, m.PartyName from PaymentReceived p left join PartyMaster m on m.PartyId = p.PartyId");

        /// <summary>
        /// VNo and FinYear come from the caller, so no column is skipped.
        /// </summary>
        public Task<Answer> AddQuotation(Quotation obj) => Insert(obj, false);
        /// <summary>
        /// Only VDate, PartyId and Amount change; Status and the progress columns keep their stored
        /// values.
        /// </summary>
        public Task<Answer> UpdateQuotation(Quotation obj) => Set(obj, QuotationKey, "VDate", "PartyId", "Amount");
        public Task<Answer> UpdateStatus(Quotation obj) => Set(obj, QuotationKey, "Status");
        public Task<Answer> UpdateDispatch(Quotation obj) => Set(obj, QuotationKey, "DispatchDate");
        public Task<Answer> UpdateExecution(Quotation obj) => Set(obj, QuotationKey, "ExecutionDate");
        public Task<Answer> UpdateRejection(Quotation obj) => Set(obj, QuotationKey, "RejectionReason");
        /// <summary>
        /// Success is false when no row has this key pair.
        /// </summary>
        public Task<Answer> DeleteQuotation(string vNo, string finYear) =>
            Write($"delete from Quotation where {QuotationKey}", new { VNo = vNo, FinYear = finYear });
        public Task<ApiResponse<Quotation>> GetQuotationById(string vNo, string finYear) =>
            One<Quotation>(QuotationKey, new { VNo = vNo, FinYear = finYear });
        /// <summary>
        /// Exact match on Status, with the same left join to PartyMaster as the payment listing.
        /// </summary>
        public Task<ApiResponse<IList<QuotationList>>> GetAllQuotation(string status) => All<QuotationList>(
            "select q.*, m.PartyName from Quotation q left join PartyMaster m on m.PartyId = q.PartyId where q.Status = @status", new { status });

        /// <summary>
        /// Opens a fresh connection for each call; awaiting inside the using block keeps it open
        /// until the query finishes, and then it is disposed.
        /// </summary>
        private async Task<T> Run<T>(Func<SqliteConnection, Task<T>> call)
        {
            using var db = new SqliteConnection(_connectionString);
            return await call(db);
        }

        /// <summary>
        /// Success means at least one row was affected; Data is always null here.
        /// </summary>
        private async Task<Answer> Write(string sql, object param) => Reply<string>(await Run(db => db.ExecuteAsync(sql, param)) > 0, null);

        /// <summary>
        /// Selects from the table named after T; when no row is found, Success is false and Data is
        /// null.
        /// </summary>
        private async Task<ApiResponse<T>> One<T>(string where, object param)
        {
            var data = await Run(db => db.QueryFirstOrDefaultAsync<T>($"select * from {typeof(T).Name} where {where}", param));
            return Reply(data != null, data);
        }

        /// <summary>
        /// Always reports Success, even for an empty list; when sql is null, the whole table named
        /// after T is read.
        /// </summary>
        private async Task<ApiResponse<IList<T>>> All<T>(string sql = null, object param = null) =>
            Reply<IList<T>>(true, (await Run(db => db.QueryAsync<T>(sql ?? $"select * from {typeof(T).Name}", param))).ToList());

        /// <summary>
        /// found set to true gives the message Success; false gives Record not found.
        /// </summary>
        private static ApiResponse<T> Reply<T>(bool found, T data) =>
            new() { Success = found, Message = found ? "Success" : "Record not found", Data = data };

        private Task<ApiResponse<T>> Get<T>(int id) => One<T>($"{Key(typeof(T))} = @id", new { id });

        private Task<Answer> Delete<T>(int id) => Write($"delete from {typeof(T).Name} where {Key(typeof(T))} = @id", new { id });

        /// <summary>A numbered key is left out, for the database to number.</summary>
        private Task<Answer> Insert(object obj, bool numbered = true)
        {
            // For Unit with numbered set, this yields insert into Unit (UnitName) values
            // (@UnitName).
            var columns = Columns(obj).Skip(numbered ? 1 : 0);
            return Write($"insert into {obj.GetType().Name} ({string.Join(", ", columns)}) values (@{string.Join(", @", columns)})", obj);
        }

        private Task<Answer> Update(object obj) => Set(obj, $"{Key(obj.GetType())} = @{Key(obj.GetType())}", Columns(obj)[1..]);

        /// <summary>
        /// Each column name also serves as the parameter name, so Dapper binds it from the property
        /// of obj with that name; the where clause binds the same way.
        /// </summary>
        private Task<Answer> Set(object obj, string where, params string[] columns) =>
            Write($"update {obj.GetType().Name} set {string.Join(", ", columns.Select(c => $"{c} = @{c}"))} where {where}", obj);

        /// <summary>
        /// Name of the first reflected property, for example UnitId for Unit; Quotation uses
        /// QuotationKey instead because its key has two columns.
        /// </summary>
        private static string Key(Type type) => type.GetProperties()[0].Name;

        /// <summary>
        /// Public property names in reflection order, each used as both a column name and a
        /// parameter name.
        /// </summary>
        private static string[] Columns(object obj) => obj.GetType().GetProperties().Select(p => p.Name).ToArray();
    }
}
