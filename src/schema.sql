create table if not exists Unit (UnitId integer primary key, UnitName);
create table if not exists ItemGroup (ItemGroupId integer primary key, ItemGroupName);
create table if not exists ItemMaster (ItemId integer primary key, ItemName, ItemGroupId, UnitId);
create table if not exists PartyMaster (PartyId integer primary key, PartyName);
create table if not exists Terms (TermsId integer primary key, Description);
create table if not exists PFIissued (Id integer primary key, PartyId, PFIDate, Amount);
create table if not exists PaymentReceived (Id integer primary key, PartyId, ReceivedDate, Amount);
create table if not exists Quotation (VNo, FinYear, VDate, PartyId, Amount, Status,
    DispatchDate, ExecutionDate, RejectionReason, primary key (VNo, FinYear));
create table if not exists Users (UserId integer primary key, UserName, Password);
create table if not exists RefreshToken (Token text primary key, UserId, Expires);
