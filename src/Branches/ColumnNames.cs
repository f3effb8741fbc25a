/*
 * Supplies table and column names as compile-time string constants in one internal class, grouped
 * by table. Each group starts with a constant ending in Table that holds the table name, followed
 * by one constant per column of that table. No method, field that changes, or initialisation lives
 * here, so nothing has to be called first and no state is shared. Many groups repeat the same
 * column strings, such as serialid, deleted, lastupdate, lastuser and checkcode, so a name seen in
 * a query does not tell which constant produced it. C# copies const values into every place that
 * uses them, so changing a string takes effect only when the using code is rebuilt.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
#region "Common"
namespace Branches
{
    /// <summary>
    /// Sealed class with only public const strings and no constructor logic, so reading a member
    /// never touches shared state. The StandardModule attribute is the marker Visual Basic puts on
    /// a Module; C# code still writes ColumnNames.Member. Being internal, the constants are
    /// reachable only from this assembly or one it grants internal access to.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class ColumnNames
    {

        /// <summary>
        /// Every table block follows one pattern: a constant ending in Table holds the table name,
        /// and the constants after it, up to the blank line, hold that table's column names.
        /// Joining them by hand gives a qualified name, so AHistoryTable + "." + AHistoryVoucherNo
        /// yields "ahistory.voucherno". Different blocks often hold equal column strings, so the
        /// table prefix is what keeps a column apart in a join.
        /// </summary>
        public const string AHistoryTable = "ahistory";
        /// <summary>
        /// Every table block has serialid and deleted under these same lowercase strings, so code
        /// that handles either column for one table can take its name from any block; the
        /// constant's prefix only records which table is meant.
        /// </summary>
        public const string AHistorySerialId = "serialid";
        /// <summary>
        /// A const is substituted by the compiler at each use, which is also why these names can
        /// serve as switch case labels or attribute arguments, where a static readonly field would
        /// not compile.
        /// </summary>
        public const string AHistoryDeleted = "deleted";
        /// <summary>
        /// vouchertype and voucherno also appear under these strings in the ainvdetail, ainvoice,
        /// ghistory, flinkctrl and voucher blocks, so a join between any two of them on this pair
        /// finds equally named columns on both sides and needs the table prefix on each.
        /// </summary>
        public const string AHistoryVoucherType = "vouchertype";
        public const string AHistoryVoucherNo = "voucherno";
        /// <summary>
        /// trandate and duedate sit side by side here and in ainvoice; ghistory has trandate but no
        /// duedate, so a row moved from this table into ghistory has no column to put duedate in.
        /// </summary>
        public const string AHistoryTranDate = "trandate";
        public const string AHistoryDueDate = "duedate";
        public const string AHistoryAcctCode = "acctcode";
        /// <summary>
        /// The currency and exchrate pair also appears in ainvoice; ghistory has currency with no
        /// exchrate beside it, and exrate and the sart booking tables use the plain string rate
        /// instead.
        /// </summary>
        public const string AHistoryCurrency = "currency";
        public const string AHistoryExchRate = "exchrate";
        /// <summary>
        /// alink is one of the few columns the two history blocks share beyond the common set;
        /// ghistory adds alinkcount next to it, a string this block does not have.
        /// </summary>
        public const string AHistoryALink = "alink";
        /// <summary>
        /// branchcode here is the same string as the branch table's own code column, held by
        /// BranchCode, and as the branchcode columns of ainvdetail, ainvoice, ghistory, stocklist
        /// and voucher, so equality joins on it need no renaming.
        /// </summary>
        public const string AHistoryBranchCode = "branchcode";
        /// <summary>
        /// costcenter is also the value of CostCenterTable and CostCenterCode, so one string names
        /// a table and a column in several tables; in a statement that mixes both, only the
        /// position of the name tells which is meant.
        /// </summary>
        public const string AHistoryCostCenter = "costcenter";
        /// <summary>
        /// trantype, invoicetype and invoiceno have no counterpart in ghistory; of the three, only
        /// invoiceno recurs elsewhere here, in ainvoice.
        /// </summary>
        public const string AHistoryTranType = "trantype";
        public const string AHistoryInvoiceType = "invoicetype";
        public const string AHistoryInvoiceNo = "invoiceno";
        /// <summary>
        /// reference also names a column in sartbooking, sarthistory and systemlog under the same
        /// string.
        /// </summary>
        public const string AHistoryReference = "reference";
        /// <summary>
        /// famount and lamount come as a pair in both history blocks, while ainvdetail carries
        /// famount alone; lamount is read from no other table here, so any use of it is tied to
        /// ahistory or ghistory.
        /// </summary>
        public const string AHistoryFAmount = "famount";
        public const string AHistoryLAmount = "lamount";
        /// <summary>
        /// The confirmed, confirmat and confirmby triple recurs in ainvdetail, ainvoice, ghistory,
        /// iabinsurance, the insurance block, voucher and the six sart booking and history tables,
        /// in this order and under these strings each time.
        /// </summary>
        public const string AHistoryConfirmed = "confirmed";
        public const string AHistoryConfirmAt = "confirmat";
        public const string AHistoryConfirmBy = "confirmby";
        /// <summary>
        /// createat and createby appear only in this block, ghistory and voucher; the other tables
        /// have at most the lastupdate and lastuser pair, so a creation time can be read only from
        /// these three.
        /// </summary>
        public const string AHistoryCreateAt = "createat";
        public const string AHistoryCreateBy = "createby";
        /// <summary>
        /// lastupdate and lastuser appear in every block except dummy under identical strings, so a
        /// routine that stamps these two columns can take their names from the constants of any
        /// other table.
        /// </summary>
        public const string AHistoryLastUpdate = "lastupdate";
        public const string AHistoryLastUser = "lastuser";
        /// <summary>
        /// checkcode is the final constant of every block except dummy, always directly after
        /// lastuser.
        /// </summary>
        public const string AHistoryCheckCode = "checkcode";

        /// <summary>
        /// Beyond the common columns, ainvdetail and ainvoice share vouchertype, voucherno,
        /// acctcode and branchcode; ainvdetail alone has costcenter, particular and famount, and it
        /// has no trandate or currency of its own.
        /// </summary>
        public const string AInvDetailTable = "ainvdetail";
        public const string AInvDetailSerialId = "serialid";
        public const string AInvDetailDeleted = "deleted";
        public const string AInvDetailVoucherType = "vouchertype";
        public const string AInvDetailVoucherNo = "voucherno";
        public const string AInvDetailAcctCode = "acctcode";
        public const string AInvDetailBranchCode = "branchcode";
        public const string AInvDetailCostCenter = "costcenter";
        /// <summary>
        /// particular here matches the strings of ParticularTable and ParticularText, and the
        /// particular columns of ghistory, iabproduct and the product block.
        /// </summary>
        public const string AInvDetailParticular = "particular";
        public const string AInvDetailFAmount = "famount";
        public const string AInvDetailConfirmed = "confirmed";
        public const string AInvDetailConfirmAt = "confirmat";
        public const string AInvDetailConfirmBy = "confirmby";
        public const string AInvDetailLastUpdate = "lastupdate";
        public const string AInvDetailLastUser = "lastuser";
        public const string AInvDetailCheckCode = "checkcode";

        /// <summary>
        /// ainvoice has no amount constant; among the a-prefixed tables only ahistory and
        /// ainvdetail carry famount.
        /// </summary>
        public const string AInvoiceTable = "ainvoice";
        public const string AInvoiceSerialId = "serialid";
        public const string AInvoiceDeleted = "deleted";
        public const string AInvoiceVoucherType = "vouchertype";
        public const string AInvoiceVoucherNo = "voucherno";
        public const string AInvoiceAcctCode = "acctcode";
        public const string AInvoiceInvoiceNo = "invoiceno";
        public const string AInvoiceBranchCode = "branchcode";
        public const string AInvoiceTranDate = "trandate";
        public const string AInvoiceDueDate = "duedate";
        public const string AInvoiceCurrency = "currency";
        public const string AInvoiceExchRate = "exchrate";
        /// <summary>
        /// incharge also names a column in amaster and sartagent under the same string.
        /// </summary>
        public const string AInvoiceInCharge = "incharge";
        public const string AInvoiceConfirmed = "confirmed";
        public const string AInvoiceConfirmAt = "confirmat";
        public const string AInvoiceConfirmBy = "confirmby";
        public const string AInvoiceLastUpdate = "lastupdate";
        public const string AInvoiceLastUser = "lastuser";
        public const string AInvoiceCheckCode = "checkcode";

        /// <summary>
        /// amaster holds no name column such as acctname, unlike gmaster, iabentity, the entity
        /// block and sartagent, which all have acctname and acctcname.
        /// </summary>
        public const string AMasterTable = "amaster";
        public const string AMasterSerialId = "serialid";
        public const string AMasterDeleted = "deleted";
        public const string AMasterAcctCode = "acctcode";
        /// <summary>
        /// The four address columns use a bare digit suffix, address1 to address4; the same strings
        /// appear in iabentity, the entity block, sartagent, sartbooking, sarthistory and system,
        /// and both insurance blocks use custaddress1 to custaddress4 instead.
        /// </summary>
        public const string AMasterAddress1 = "address1";
        public const string AMasterAddress2 = "address2";
        public const string AMasterAddress3 = "address3";
        public const string AMasterAddress4 = "address4";
        /// <summary>
        /// telephone, mobile, fax, email and contact recur under the same strings in several
        /// blocks, among them sartagent, iabentity and the entity block; staff has no contact, and
        /// system has no mobile.
        /// </summary>
        public const string AMasterTelephone = "telephone";
        public const string AMasterMobile = "mobile";
        public const string AMasterFax = "fax";
        public const string AMasterEmail = "email";
        public const string AMasterContact = "contact";
        public const string AMasterInCharge = "incharge";
        public const string AMasterRemarks = "remarks";
        /// <summary>
        /// creditperiod, creditbase, creditlimit and discountrate reappear in sartagent under the
        /// same strings and in the same order, so code editing these four can use one set of column
        /// strings for both tables.
        /// </summary>
        public const string AMasterCreditPeriod = "creditperiod";
        public const string AMasterCreditBase = "creditbase";
        public const string AMasterCreditLimit = "creditlimit";
        public const string AMasterDiscountRate = "discountrate";
        /// <summary>
        /// group1 to group3 also appear in iabentity, the entity block and sartagent; the suffix is
        /// a bare digit, so "group" + 2 yields group2.
        /// </summary>
        public const string AMasterGroup1 = "group1";
        public const string AMasterGroup2 = "group2";
        public const string AMasterGroup3 = "group3";
        /// <summary>
        /// consolidation is also the table name held by ConsolidationTable and a column of
        /// sartagent, so, as with costcenter, one string serves as both a table and a column name.
        /// </summary>
        public const string AMasterConsolidation = "consolidation";
        /// <summary>
        /// araptype appears only here and in gmaster; linktype appears here and in many other
        /// blocks, including gmaster, voucher, sartagent, both entity blocks and both inslink
        /// blocks.
        /// </summary>
        public const string AMasterArApType = "araptype";
        public const string AMasterLinkType = "linktype";
        public const string AMasterLastUpdate = "lastupdate";
        public const string AMasterLastUser = "lastuser";
        public const string AMasterCheckCode = "checkcode";

        /// <summary>
        /// Besides the common columns, the branch table names only branchcode, branchname,
        /// branchcname and alias.
        /// </summary>
        public const string BranchTable = "branch";
        public const string BranchSerialId = "serialid";
        public const string BranchDeleted = "deleted";
        /// <summary>
        /// Constants for a table's own key column sometimes drop the repeated word: BranchCode, not
        /// BranchBranchCode, holds branchcode, and CostCenterCode, DocumentNo, ProductCode,
        /// ScheduleCode, StaffCode and PersonCode follow the same style, so a constant's name does
        /// not always repeat its column string.
        /// </summary>
        public const string BranchCode = "branchcode";
        public const string BranchName = "branchname";
        /// <summary>
        /// Each c-suffixed name or description column, such as branchcname, acctcname, staffcname,
        /// prodcdesc or riderncdescription, comes directly after its plain counterpart in every
        /// block that has one.
        /// </summary>
        public const string BranchCName = "branchcname";
        public const string BranchAlias = "alias";
        public const string BranchLastUpdate = "lastupdate";
        public const string BranchLastUser = "lastuser";
        public const string BranchCheckCode = "checkcode";

        /// <summary>
        /// companylist keeps a full and a short form for each of its two name columns, enname,
        /// chname, enshortname and chshortname; enname and chname are also system columns under the
        /// same strings.
        /// </summary>
        public const string CompanyListTable = "companylist";
        public const string CompanyListSerialId = "serialid";
        public const string CompanyListDeleted = "deleted";
        /// <summary>
        /// prefix is also a systemlog column under the same string.
        /// </summary>
        public const string CompanyListPrefix = "prefix";
        public const string CompanyListEnName = "enname";
        public const string CompanyListChName = "chname";
        public const string CompanyListEnShortName = "enshortname";
        public const string CompanyListChShortName = "chshortname";
        public const string CompanyListCurrency = "currency";
        public const string CompanyListShortcutImage = "shortcutimage";
        /// <summary>
        /// monthstart, monthend and enddate are held on each companylist row, while fiscalyear has
        /// the single column fiscaldate, so the two tables hold their period data in different
        /// shapes.
        /// </summary>
        public const string CompanyListMonthStart = "monthstart";
        public const string CompanyListMonthEnd = "monthend";
        public const string CompanyListEndDate = "enddate";
        /// <summary>
        /// magiccode is also a column of the system block under the same string.
        /// </summary>
        public const string CompanyListMagicCode = "magiccode";
        public const string CompanyListLastUpdate = "lastupdate";
        public const string CompanyListLastUser = "lastuser";
        public const string CompanyListCheckCode = "checkcode";

        /// <summary>
        /// config and setup have the same shape, a group, a key and a value column, with the table
        /// word inside each string: configgroup, configkey and configvalue against setupgroup,
        /// setupkey and setupvalue. The constant names drop that word, ConfigGroup rather than
        /// ConfigConfigGroup, so code written for one table can serve the other by swapping the
        /// three constants.
        /// </summary>
        public const string ConfigTable = "config";
        public const string ConfigSerialId = "serialid";
        public const string ConfigDeleted = "deleted";
        public const string ConfigGroup = "configgroup";
        public const string ConfigKey = "configkey";
        public const string ConfigValue = "configvalue";
        public const string ConfigLastUpdate = "lastupdate";
        public const string ConfigLastUser = "lastuser";
        public const string ConfigCheckCode = "checkcode";

        /// <summary>
        /// consolidation names only two data columns, master and slave; its table string equals the
        /// consolidation column of amaster and sartagent.
        /// </summary>
        public const string ConsolidationTable = "consolidation";
        public const string ConsolidationSerialId = "serialid";
        public const string ConsolidationDeleted = "deleted";
        /// <summary>
        /// master and slave are bare words; sartmatching uses mastercode, a different string, so
        /// the two tables share no master column name.
        /// </summary>
        public const string ConsolidationMaster = "master";
        public const string ConsolidationSlave = "slave";
        public const string ConsolidationLastUpdate = "lastupdate";
        public const string ConsolidationLastUser = "lastuser";
        public const string ConsolidationCheckCode = "checkcode";

        /// <summary>
        /// In this block the table string and the code column string are equal, so CostCenterTable
        /// and CostCenterCode hold the same value at runtime and cannot both be case labels in one
        /// switch statement; the compiler rejects the duplicate label.
        /// </summary>
        public const string CostCenterTable = "costcenter";
        public const string CostCenterSerialId = "serialid";
        public const string CostCenterDeleted = "deleted";
        public const string CostCenterCode = "costcenter";
        /// <summary>
        /// The description columns carry a cost prefix, costdescription and costcdescription,
        /// unlike the bare description used by the schedule and sartbookingitem blocks.
        /// </summary>
        public const string CostCenterDescription = "costdescription";
        public const string CostCenterCDescription = "costcdescription";
        public const string CostCenterLastUpdate = "lastupdate";
        public const string CostCenterLastUser = "lastuser";
        public const string CostCenterCheckCode = "checkcode";

        /// <summary>
        /// The constant prefix HostingCustomer and the table string it holds share no word, so a
        /// search for the table string finds only this declaration, and a search for
        /// HostingCustomer never finds the string.
        /// </summary>
        public const string HostingCustomerTable = "elravelcustomer";
        public const string HostingCustomerSerialId = "serialid";
        public const string HostingCustomerDeleted = "deleted";
        public const string HostingCustomerAcctCode = "acctcode";
        /// <summary>
        /// domain through ssl are single-word columns found in no other block, except password,
        /// which the user block also has.
        /// </summary>
        public const string HostingCustomerDomain = "domain";
        public const string HostingCustomerHostName = "hostname";
        public const string HostingCustomerIpAddress = "ipaddress";
        public const string HostingCustomerLogin = "login";
        public const string HostingCustomerPassword = "password";
        public const string HostingCustomerPlan = "plan";
        public const string HostingCustomerSmtp = "smtp";
        public const string HostingCustomerSsl = "ssl";
        public const string HostingCustomerReseller = "reseller";
        public const string HostingCustomerLanguage = "language";
        /// <summary>
        /// firstdate, lastdate and enddate are followed by nicexpire; of these strings, only
        /// enddate is used by another block, companylist.
        /// </summary>
        public const string HostingCustomerFirstDate = "firstdate";
        public const string HostingCustomerLastDate = "lastdate";
        public const string HostingCustomerEndDate = "enddate";
        public const string HostingCustomerNicExpire = "nicexpire";
        /// <summary>
        /// bill01 to bill12 carry a two-digit suffix, so for n = 3 the name is "bill" +
        /// n.ToString("00"), giving bill03; plain "bill" + 3 gives bill3, which names no column
        /// here.
        /// </summary>
        public const string HostingCustomerBill01 = "bill01";
        public const string HostingCustomerBill02 = "bill02";
        public const string HostingCustomerBill03 = "bill03";
        public const string HostingCustomerBill04 = "bill04";
        public const string HostingCustomerBill05 = "bill05";
        public const string HostingCustomerBill06 = "bill06";
        public const string HostingCustomerBill07 = "bill07";
        public const string HostingCustomerBill08 = "bill08";
        public const string HostingCustomerBill09 = "bill09";
        public const string HostingCustomerBill10 = "bill10";
        public const string HostingCustomerBill11 = "bill11";
        public const string HostingCustomerBill12 = "bill12";
        /// <summary>
        /// price01 to price12 use the same two-digit suffix as the bill columns, so one index picks
        /// matching names in both groups: n = 12 gives bill12 and price12.
        /// </summary>
        public const string HostingCustomerPrice01 = "price01";
        public const string HostingCustomerPrice02 = "price02";
        public const string HostingCustomerPrice03 = "price03";
        public const string HostingCustomerPrice04 = "price04";
        public const string HostingCustomerPrice05 = "price05";
        public const string HostingCustomerPrice06 = "price06";
        public const string HostingCustomerPrice07 = "price07";
        public const string HostingCustomerPrice08 = "price08";
        public const string HostingCustomerPrice09 = "price09";
        public const string HostingCustomerPrice10 = "price10";
        public const string HostingCustomerPrice11 = "price11";
        public const string HostingCustomerPrice12 = "price12";
        /// <summary>
        /// The nic group is a third set of twelve, so the block holds 36 numbered columns; one loop
        /// from 1 to 12 can build bill, price and nic names on each step.
        /// </summary>
        public const string HostingCustomerNic01 = "nic01";
        public const string HostingCustomerNic02 = "nic02";
        public const string HostingCustomerNic03 = "nic03";
        public const string HostingCustomerNic04 = "nic04";
        public const string HostingCustomerNic05 = "nic05";
        public const string HostingCustomerNic06 = "nic06";
        public const string HostingCustomerNic07 = "nic07";
        public const string HostingCustomerNic08 = "nic08";
        public const string HostingCustomerNic09 = "nic09";
        public const string HostingCustomerNic10 = "nic10";
        public const string HostingCustomerNic11 = "nic11";
        public const string HostingCustomerNic12 = "nic12";
        /// <summary>
        /// renew, custpending, nicpending, tobecancel and cancelled are five separate columns
        /// rather than one status column; cancelled also appears in sartbooking and sarthistory.
        /// </summary>
        public const string HostingCustomerRenew = "renew";
        public const string HostingCustomerCustPending = "custpending";
        public const string HostingCustomerNicPending = "nicpending";
        public const string HostingCustomerToBeCancel = "tobecancel";
        public const string HostingCustomerCancelled = "cancelled";
        /// <summary>
        /// linktype here is the same string as in amaster, gmaster, voucher and the other blocks
        /// that carry it.
        /// </summary>
        public const string HostingCustomerLinkType = "linktype";
        public const string HostingCustomerLastUpdate = "lastupdate";
        public const string HostingCustomerLastUser = "lastuser";
        public const string HostingCustomerCheckCode = "checkcode";

        /// <summary>
        /// dummy is the only block with no lastupdate, lastuser or checkcode constant; it names
        /// just serialid and deleted, so code that writes the audit columns to each table must
        /// leave this one out.
        /// </summary>
        public const string DummyTable = "dummy";
        public const string DummySerialId = "serialid";
        public const string DummyDeleted = "deleted";

        /// <summary>
        /// exrate holds a currency and a rate column; rate is also used by sartbooking and
        /// sarthistory, while ahistory and ainvoice use exchrate.
        /// </summary>
        public const string ExRateTable = "exrate";
        public const string ExRateSerialId = "serialid";
        public const string ExRateDeleted = "deleted";
        public const string ExRateCurrency = "currency";
        public const string ExRateRate = "rate";
        public const string ExRateLastUpdate = "lastupdate";
        public const string ExRateLastUser = "lastuser";
        public const string ExRateCheckCode = "checkcode";

        /// <summary>
        /// firstdocument names trandate, filename and data; filename also appears in the document
        /// block and data in docudetail.
        /// </summary>
        public const string FirstDocumentTable = "firstdocument";
        public const string FirstDocumentSerialId = "serialid";
        public const string FirstDocumentDeleted = "deleted";
        public const string FirstDocumentTranDate = "trandate";
        public const string FirstDocumentFileName = "filename";
        public const string FirstDocumentData = "data";
        public const string FirstDocumentLastUpdate = "lastupdate";
        public const string FirstDocumentLastUser = "lastuser";
        public const string FirstDocumentCheckCode = "checkcode";

        /// <summary>
        /// flinkctrl pairs flinktype with vouchertype, voucherno and trandate; flinktype is a
        /// different string from the linktype column of other blocks, so one cannot stand in for
        /// the other.
        /// </summary>
        public const string FLinkCtrlTable = "flinkctrl";
        public const string FLinkCtrlSerialId = "serialid";
        public const string FLinkCtrlDeleted = "deleted";
        public const string FLinkCtrlFLinkType = "flinktype";
        public const string FLinkCtrlVoucherType = "vouchertype";
        public const string FLinkCtrlVoucherNo = "voucherno";
        public const string FLinkCtrlTranDate = "trandate";
        public const string FLinkCtrlLastUpdate = "lastupdate";
        public const string FLinkCtrlLastUser = "lastuser";
        public const string FLinkCtrlCheckCode = "checkcode";

        /// <summary>
        /// fiscalyear names one data column, fiscaldate; its constant is FiscalYearDate rather than
        /// FiscalYearFiscalDate.
        /// </summary>
        public const string FiscalYearTable = "fiscalyear";
        public const string FiscalYearSerialId = "serialid";
        public const string FiscalYearDeleted = "deleted";
        public const string FiscalYearDate = "fiscaldate";
        public const string FiscalYearLastUpdate = "lastupdate";
        public const string FiscalYearLastUser = "lastuser";
        public const string FiscalYearCheckCode = "checkcode";

        /// <summary>
        /// ghistory shares with ahistory the voucher, trandate, acctcode, currency, alink,
        /// branchcode, costcenter, amount, confirm, create and audit columns; it adds alinkcount,
        /// cheque and particular and lacks duedate, exchrate, trantype, invoicetype, invoiceno and
        /// reference.
        /// </summary>
        public const string GHistoryTable = "ghistory";
        public const string GHistorySerialId = "serialid";
        public const string GHistoryDeleted = "deleted";
        public const string GHistoryVoucherType = "vouchertype";
        public const string GHistoryVoucherNo = "voucherno";
        public const string GHistoryTranDate = "trandate";
        public const string GHistoryAcctCode = "acctcode";
        public const string GHistoryCurrency = "currency";
        public const string GHistoryALink = "alink";
        /// <summary>
        /// alinkcount appears in no other block; alink beside it is shared with ahistory.
        /// </summary>
        public const string GHistoryALinkCount = "alinkcount";
        public const string GHistoryBranchCode = "branchcode";
        public const string GHistoryCostCenter = "costcenter";
        /// <summary>
        /// cheque is found in no other block; particular is shared with ainvdetail, the particular
        /// table and both product blocks.
        /// </summary>
        public const string GHistoryCheque = "cheque";
        public const string GHistoryParticular = "particular";
        public const string GHistoryFAmount = "famount";
        public const string GHistoryLAmount = "lamount";
        public const string GHistoryConfirmed = "confirmed";
        public const string GHistoryConfirmAt = "confirmat";
        public const string GHistoryConfirmBy = "confirmby";
        public const string GHistoryCreateAt = "createat";
        public const string GHistoryCreateBy = "createby";
        public const string GHistoryLastUpdate = "lastupdate";
        public const string GHistoryLastUser = "lastuser";
        public const string GHistoryCheckCode = "checkcode";

        /// <summary>
        /// Both gmaster and amaster have acctcode, araptype and linktype, but gmaster adds name,
        /// currency, level and is-flag columns, while the address, contact, credit and group
        /// columns belong to amaster alone.
        /// </summary>
        public const string GMasterTable = "gmaster";
        public const string GMasterSerialId = "serialid";
        public const string GMasterDeleted = "deleted";
        public const string GMasterAcctCode = "acctcode";
        public const string GMasterAcctName = "acctname";
        public const string GMasterAcctCName = "acctcname";
        public const string GMasterAcctType = "accttype";
        public const string GMasterCurrency = "currency";
        /// <summary>
        /// currency followed by multicurrency also appears in iabentity, the entity block and
        /// sartagent.
        /// </summary>
        public const string GMasterMultiCurrency = "multicurrency";
        public const string GMasterUpperAcct = "upperacct";
        public const string GMasterAcctNature = "acctnature";
        public const string GMasterSystemAcct = "systemacct";
        /// <summary>
        /// isbalancesheet, isbank and isearning appear in no other block.
        /// </summary>
        public const string GMasterIsBalanceSheet = "isbalancesheet";
        public const string GMasterIsBank = "isbank";
        public const string GMasterIsEarning = "isearning";
        /// <summary>
        /// acctlevel stands alone before acctlevel1 to acctlevel5, so building "acctlevel" + n for
        /// n from 1 to 5 never yields the bare acctlevel; that column must be named on its own.
        /// </summary>
        public const string GMasterAcctLevel = "acctlevel";
        public const string GMasterAcctLevel1 = "acctlevel1";
        public const string GMasterAcctLevel2 = "acctlevel2";
        public const string GMasterAcctLevel3 = "acctlevel3";
        public const string GMasterAcctLevel4 = "acctlevel4";
        public const string GMasterAcctLevel5 = "acctlevel5";
        public const string GMasterArApType = "araptype";
        public const string GMasterLinkType = "linktype";
        public const string GMasterLastUpdate = "lastupdate";
        public const string GMasterLastUser = "lastuser";
        public const string GMasterCheckCode = "checkcode";

        /// <summary>
        /// The iab tables mirror the ixvonor tables below with fewer columns. A column present in
        /// nikyoinsurance, such as insgroup or submitdate, is absent here, so shared code must
        /// check which table it targets.
        /// </summary>
        public const string IabEntityTable = "iabentity";
        /// <summary>
        /// Compared with the entity block, iabentity has none of the numbered prodreq, allow, held
        /// or catchup groups and none of columns such as acctgroup, idno, ratecode or payrate; it
        /// does have title, which the entity block lacks.
        /// </summary>
        public const string IabEntitySerialId = "serialid";
        public const string IabEntityDeleted = "deleted";
        public const string IabEntityAcctCode = "acctcode";
        public const string IabEntityAcctName = "acctname";
        public const string IabEntityAcctCName = "acctcname";
        public const string IabEntityAddress1 = "address1";
        public const string IabEntityAddress2 = "address2";
        public const string IabEntityAddress3 = "address3";
        public const string IabEntityAddress4 = "address4";
        public const string IabEntityTelephone = "telephone";
        public const string IabEntityMobile = "mobile";
        public const string IabEntityFax = "fax";
        public const string IabEntityEmail = "email";
        public const string IabEntityContact = "contact";
        public const string IabEntityOccupation = "occupation";
        public const string IabEntityEmployer = "employer";
        /// <summary>
        /// iabentity and the entity block each have one upperlayer column, while both insurance
        /// blocks number it from upperlayer1 to upperlayer4.
        /// </summary>
        public const string IabEntityUpperLayer = "upperlayer";
        public const string IabEntityRemarks = "remarks";
        public const string IabEntityCurrency = "currency";
        public const string IabEntityMultiCurrency = "multicurrency";
        public const string IabEntityGroup1 = "group1";
        public const string IabEntityGroup2 = "group2";
        public const string IabEntityGroup3 = "group3";
        /// <summary>
        /// title is the only column of iabentity with no constant in the entity block.
        /// </summary>
        public const string IabEntityTitle = "title";
        public const string IabEntityEmployeeId = "employeeid";
        public const string IabEntityIdCopy = "idcopy";
        public const string IabEntityAdrsProof = "adrsproof";
        public const string IabEntityFundSource = "fundsource";
        public const string IabEntityLinkType = "linktype";
        public const string IabEntityLastUpdate = "lastupdate";
        public const string IabEntityLastUser = "lastuser";
        public const string IabEntityCheckCode = "checkcode";

        /// <summary>
        /// iabinslink names the same column strings as the inslink block, instype, insno, linktype,
        /// linkno and the common set, so code written for one reads the other by changing only the
        /// table string.
        /// </summary>
        public const string IabInsLinkTable = "iabinslink";
        public const string IabInsLinkSerialId = "serialid";
        public const string IabInsLinkDeleted = "deleted";
        /// <summary>
        /// instype and insno also form a pair in both insurance blocks, in docudetail and in the
        /// document block.
        /// </summary>
        public const string IabInsLinkInsType = "instype";
        public const string IabInsLinkInsNo = "insno";
        public const string IabInsLinkLinkType = "linktype";
        public const string IabInsLinkLinkNo = "linkno";
        public const string IabInsLinkLastUpdate = "lastupdate";
        public const string IabInsLinkLastUser = "lastuser";
        public const string IabInsLinkCheckCode = "checkcode";

        /// <summary>
        /// iabinsurance shares its customer, owner, product, premium, life and renewal column
        /// strings with the insurance block, but has no motor, sche, rider or mortgage columns and
        /// none of the dnote, cnote, recpt or renewpending groups.
        /// </summary>
        public const string IabInsuranceTable = "iabinsurance";
        public const string IabInsuranceSerialId = "serialid";
        public const string IabInsuranceDeleted = "deleted";
        public const string IabInsuranceInsHeader = "insheader";
        public const string IabInsuranceInsType = "instype";
        public const string IabInsuranceIncentiveType = "incentivetype";
        public const string IabInsuranceInsNo = "insno";
        public const string IabInsuranceCaseNo = "caseno";
        public const string IabInsurancePolicyYear = "policyyear";
        public const string IabInsuranceInsDate = "insdate";
        /// <summary>
        /// Customer details sit under cust-prefixed strings such as custname and custaddress1,
        /// distinct from the unprefixed acctname and address1 of the entity blocks, so moving
        /// values between an entity row and an insurance row needs each name mapped explicitly.
        /// </summary>
        public const string IabInsuranceCustCode = "custcode";
        public const string IabInsuranceCustName = "custname";
        public const string IabInsuranceCustCName = "custcname";
        public const string IabInsuranceCustAddress1 = "custaddress1";
        public const string IabInsuranceCustAddress2 = "custaddress2";
        public const string IabInsuranceCustAddress3 = "custaddress3";
        public const string IabInsuranceCustAddress4 = "custaddress4";
        public const string IabInsuranceCustTelephone = "custtelephone";
        public const string IabInsuranceCustMobile = "custmobile";
        public const string IabInsuranceCustFax = "custfax";
        public const string IabInsuranceCustEmail = "custemail";
        public const string IabInsuranceCustContact = "custcontact";
        public const string IabInsuranceCustOccupation = "custoccupation";
        public const string IabInsuranceCustEmployer = "custemployer";
        public const string IabInsuranceCustIdCopy = "custidcopy";
        public const string IabInsuranceCustAdrsProof = "custadrsproof";
        public const string IabInsuranceCustFnaRequire = "custfnarequire";
        public const string IabInsuranceCustFundSource = "custfundsource";
        /// <summary>
        /// isowner and the nine owner-prefixed columns after it, up to owneremployer, appear with
        /// the same ten strings in the insurance block.
        /// </summary>
        public const string IabInsuranceIsOwner = "isowner";
        public const string IabInsuranceOwnerName = "ownername";
        public const string IabInsuranceOwnerRelation = "ownerrelation";
        public const string IabInsuranceOwnerGender = "ownergender";
        public const string IabInsuranceOwnerDoBirth = "ownerdobirth";
        public const string IabInsuranceOwnerIdNo = "owneridno";
        public const string IabInsuranceOwnerIdCopy = "owneridcopy";
        public const string IabInsuranceOwnerNationality = "ownernationality";
        public const string IabInsuranceOwnerOccupation = "owneroccupation";
        public const string IabInsuranceOwnerEmployer = "owneremployer";
        /// <summary>
        /// prodcode and prodtype, with cost, income, comm and rebate below, use the same strings as
        /// the iabproduct and product blocks, so these values match a product row column for
        /// column.
        /// </summary>
        public const string IabInsuranceProdCode = "prodcode";
        public const string IabInsuranceProdType = "prodtype";
        public const string IabInsuranceCost = "cost";
        public const string IabInsuranceIncome = "income";
        public const string IabInsuranceComm = "comm";
        public const string IabInsuranceRebate = "rebate";
        public const string IabInsurancePrinCode = "princode";
        public const string IabInsuranceInsured = "insured";
        public const string IabInsuranceCoverage = "coverage";
        public const string IabInsuranceRemarks = "remarks";
        public const string IabInsuranceInsuredCurrency = "insuredcurrency";
        public const string IabInsuranceInsuredRate = "insuredrate";
        public const string IabInsuranceInsuredSum = "insuredsum";
        public const string IabInsurancePolicyNo = "policyno";
        public const string IabInsuranceEndorsement = "endorsement";
        public const string IabInsurancePeriodFrom = "periodfrom";
        public const string IabInsurancePeriodTo = "periodto";
        public const string IabInsuranceIdNo = "idno";
        public const string IabInsuranceDoBirth = "dobirth";
        public const string IabInsuranceGender = "gender";
        public const string IabInsuranceMarital = "marital";
        public const string IabInsuranceVehRegNo = "vehregno";
        public const string IabInsuranceVehRegIssue = "vehregissue";
        public const string IabInsuranceAgentCode = "agentcode";
        /// <summary>
        /// Four numbered layer columns, upperlayer1 to upperlayer4; the insurance block puts an
        /// upperpayrate and an uppercomm beside each layer, while this block has the layer column
        /// only.
        /// </summary>
        public const string IabInsuranceUpperLayer1 = "upperlayer1";
        public const string IabInsuranceUpperLayer2 = "upperlayer2";
        public const string IabInsuranceUpperLayer3 = "upperlayer3";
        public const string IabInsuranceUpperLayer4 = "upperlayer4";
        public const string IabInsuranceOnInsured = "oninsured";
        /// <summary>
        /// custrate through custoriginal form a run of thirteen columns that the insurance block
        /// repeats with identical strings, including the three eclevy, two miblevy and two ialevy
        /// columns.
        /// </summary>
        public const string IabInsuranceCustRate = "custrate";
        public const string IabInsuranceCustGrossPremium = "custgrosspremium";
        public const string IabInsuranceCustEcLevyBase = "custeclevybase";
        public const string IabInsuranceCustEcLevyRate = "custeclevyrate";
        public const string IabInsuranceCustEcLevy = "custeclevy";
        public const string IabInsuranceCustMibLevyRate = "custmiblevyrate";
        public const string IabInsuranceCustMibLevy = "custmiblevy";
        public const string IabInsuranceCustIaLevyRate = "custialevyrate";
        public const string IabInsuranceCustIaLevy = "custialevy";
        public const string IabInsuranceCustDiscountRate = "custdiscountrate";
        public const string IabInsuranceCustDiscount = "custdiscount";
        public const string IabInsuranceCustNetPremium = "custnetpremium";
        public const string IabInsuranceCustOriginal = "custoriginal";
        /// <summary>
        /// The six prin columns, prinrate through prinoriginal, match the insurance block's run
        /// string for string.
        /// </summary>
        public const string IabInsurancePrinRate = "prinrate";
        public const string IabInsurancePrinGrossPremium = "pringrosspremium";
        public const string IabInsurancePrinDiscountRate = "prindiscountrate";
        public const string IabInsurancePrinDiscount = "prindiscount";
        public const string IabInsurancePrinNetPremium = "prinnetpremium";
        public const string IabInsurancePrinOriginal = "prinoriginal";
        /// <summary>
        /// agentrate has no matching constant in the insurance block, which uses ibagentrate and
        /// agentpayrate instead, so code that reads agentrate works only against iabinsurance.
        /// </summary>
        public const string IabInsuranceAgentRate = "agentrate";
        public const string IabInsuranceAgentComm = "agentcomm";
        public const string IabInsuranceAgentOriginal = "agentoriginal";
        public const string IabInsuranceProfit = "profit";
        public const string IabInsurancePayOption = "payoption";
        public const string IabInsuranceLifePremium = "lifepremium";
        public const string IabInsuranceLifeLevy = "lifelevy";
        public const string IabInsuranceInitialPremium = "initialpremium";
        /// <summary>
        /// lifecomm01 and lifecomm02 carry a two-digit suffix, unlike the bare digits of
        /// upperlayer1 to upperlayer4 in this same block, so "lifecomm" + 1 yields lifecomm1, which
        /// is not a column here.
        /// </summary>
        public const string IabInsuranceLifeComm01 = "lifecomm01";
        public const string IabInsuranceLifeComm02 = "lifecomm02";
        public const string IabInsuranceLifePayTerm = "lifepayterm";
        public const string IabInsuranceLifeInitialPaidBy = "lifeinitialpaidby";
        public const string IabInsuranceLifeStatus = "lifestatus";
        public const string IabInsuranceLifeExpireDate = "lifeexpiredate";
        /// <summary>
        /// renewstatus, renewdate and renewcaseno match the insurance block, which also has a
        /// renewpending group whose strings all start with renew, so a prefix test on renew there
        /// picks up more than these three.
        /// </summary>
        public const string IabInsuranceRenewStatus = "renewstatus";
        public const string IabInsuranceRenewDate = "renewdate";
        public const string IabInsuranceRenewCaseNo = "renewcaseno";
        public const string IabInsuranceConfirmed = "confirmed";
        public const string IabInsuranceConfirmAt = "confirmat";
        public const string IabInsuranceConfirmBy = "confirmby";
        public const string IabInsuranceLastUpdate = "lastupdate";
        public const string IabInsuranceLastUser = "lastuser";
        public const string IabInsuranceCheckCode = "checkcode";

        /// <summary>
        /// iabproduct has the same column strings as the product block except dnprefix, which only
        /// product and the insurance block carry.
        /// </summary>
        public const string IabProductTable = "iabproduct";
        public const string IabProductSerialId = "serialid";
        public const string IabProductDeleted = "deleted";
        /// <summary>
        /// The code, description and type constants drop the repeated word, so IabProductCode holds
        /// prodcode and IabProductType holds prodtype.
        /// </summary>
        public const string IabProductCode = "prodcode";
        public const string IabProductDesc = "proddesc";
        public const string IabProductCDesc = "prodcdesc";
        public const string IabProductType = "prodtype";
        public const string IabProductParticular = "particular";
        public const string IabProductCost = "cost";
        public const string IabProductIncome = "income";
        public const string IabProductComm = "comm";
        public const string IabProductRebate = "rebate";
        public const string IabProductLastUpdate = "lastupdate";
        public const string IabProductLastUser = "lastuser";
        public const string IabProductCheckCode = "checkcode";

        /// <summary>
        /// docudetail names the same acctcode, instype, insno and documentno columns as the
        /// document block, followed by sequence and data. Its table string is spelled docudetl, so
        /// a search for the constant name's spelling does not find it.
        /// </summary>
        public const string DocuDetailTable = "nikyodocudetl";
        public const string DocuDetailSerialId = "serialid";
        public const string DocuDetailDeleted = "deleted";
        public const string DocuDetailAcctCode = "acctcode";
        public const string DocuDetailInsType = "instype";
        public const string DocuDetailInsNo = "insno";
        public const string DocuDetailDocumentNo = "documentno";
        /// <summary>
        /// sequence is a column string used by no other block.
        /// </summary>
        public const string DocuDetailSequence = "sequence";
        public const string DocuDetailData = "data";
        public const string DocuDetailLastUpdate = "lastupdate";
        public const string DocuDetailLastUser = "lastuser";
        public const string DocuDetailCheckCode = "checkcode";

        /// <summary>
        /// barrate has a ratecode column and five groups of nine numbered columns: persistency,
        /// bonusrate, extraratea, extrarateb and extraratec, 45 columns in all. ratecode is the
        /// same string as the entity block's ratecode column.
        /// </summary>
        public const string BarRateTable = "nikyobarrate";
        public const string BarRateSerialId = "serialid";
        public const string BarRateDeleted = "deleted";
        public const string BarRateRateCode = "ratecode";
        /// <summary>
        /// Suffixes run 1 to 9 with no zero, so "persistency" + n for n from 1 to 9 gives each name
        /// in this group, and n = 10 gives a string with no column behind it.
        /// </summary>
        public const string BarRatePersistency1 = "persistency1";
        public const string BarRatePersistency2 = "persistency2";
        public const string BarRatePersistency3 = "persistency3";
        public const string BarRatePersistency4 = "persistency4";
        public const string BarRatePersistency5 = "persistency5";
        public const string BarRatePersistency6 = "persistency6";
        public const string BarRatePersistency7 = "persistency7";
        public const string BarRatePersistency8 = "persistency8";
        public const string BarRatePersistency9 = "persistency9";
        /// <summary>
        /// bonusrate1 to bonusrate9 use the same 1 to 9 numbering as persistency, so one index
        /// selects the matching column in each group.
        /// </summary>
        public const string BarRateBonusRate1 = "bonusrate1";
        public const string BarRateBonusRate2 = "bonusrate2";
        public const string BarRateBonusRate3 = "bonusrate3";
        public const string BarRateBonusRate4 = "bonusrate4";
        public const string BarRateBonusRate5 = "bonusrate5";
        public const string BarRateBonusRate6 = "bonusrate6";
        public const string BarRateBonusRate7 = "bonusrate7";
        public const string BarRateBonusRate8 = "bonusrate8";
        public const string BarRateBonusRate9 = "bonusrate9";
        /// <summary>
        /// The letter comes before the digit: "extrarate" + "b" + 4 gives extrarateb4, which is the
        /// value of BarRateExtraRateB4, while "extrarate4b" matches nothing here.
        /// </summary>
        public const string BarRateExtraRateA1 = "extraratea1";
        public const string BarRateExtraRateA2 = "extraratea2";
        public const string BarRateExtraRateA3 = "extraratea3";
        public const string BarRateExtraRateA4 = "extraratea4";
        public const string BarRateExtraRateA5 = "extraratea5";
        public const string BarRateExtraRateA6 = "extraratea6";
        public const string BarRateExtraRateA7 = "extraratea7";
        public const string BarRateExtraRateA8 = "extraratea8";
        public const string BarRateExtraRateA9 = "extraratea9";
        public const string BarRateExtraRateB1 = "extrarateb1";
        public const string BarRateExtraRateB2 = "extrarateb2";
        public const string BarRateExtraRateB3 = "extrarateb3";
        public const string BarRateExtraRateB4 = "extrarateb4";
        public const string BarRateExtraRateB5 = "extrarateb5";
        public const string BarRateExtraRateB6 = "extrarateb6";
        public const string BarRateExtraRateB7 = "extrarateb7";
        public const string BarRateExtraRateB8 = "extrarateb8";
        public const string BarRateExtraRateB9 = "extrarateb9";
        public const string BarRateExtraRateC1 = "extraratec1";
        public const string BarRateExtraRateC2 = "extraratec2";
        public const string BarRateExtraRateC3 = "extraratec3";
        public const string BarRateExtraRateC4 = "extraratec4";
        public const string BarRateExtraRateC5 = "extraratec5";
        public const string BarRateExtraRateC6 = "extraratec6";
        public const string BarRateExtraRateC7 = "extraratec7";
        public const string BarRateExtraRateC8 = "extraratec8";
        public const string BarRateExtraRateC9 = "extraratec9";
        public const string BarRateLastUpdate = "lastupdate";
        public const string BarRateLastUser = "lastuser";
        public const string BarRateCheckCode = "checkcode";

        /// <summary>
        /// document rows carry acctcode, instype, insno and documentno, the same strings as
        /// docudetail, followed by file and status columns; filename is shared with firstdocument.
        /// </summary>
        public const string DocumentTable = "nikyodocument";
        public const string DocumentSerialId = "serialid";
        public const string DocumentDeleted = "deleted";
        public const string DocumentAcctCode = "acctcode";
        public const string DocumentInsType = "instype";
        public const string DocumentInsNo = "insno";
        /// <summary>
        /// The document number constant is DocumentNo, not DocumentDocumentNo; DocuDetailDocumentNo
        /// holds the same string, documentno.
        /// </summary>
        public const string DocumentNo = "documentno";
        public const string DocumentFileName = "filename";
        public const string DocumentFileSize = "filesize";
        public const string DocumentDescription = "description";
        public const string DocumentDocuType = "docutype";
        /// <summary>
        /// docupending through docuposted follow a pending, requestat, requestby, remarks,
        /// rejected, signed, posted layout; the insurance block repeats the pending, requestat,
        /// requestby, remarks and signed part for its dnote, cnote, recpt and renew groups, with a
        /// docuno column in place of rejected and posted.
        /// </summary>
        public const string DocumentDocuPending = "docupending";
        public const string DocumentDocuRequestAt = "docurequestat";
        public const string DocumentDocuRequestBy = "docurequestby";
        public const string DocumentDocuRemarks = "docuremarks";
        public const string DocumentDocuRejected = "docurejected";
        public const string DocumentDocuSigned = "docusigned";
        public const string DocumentDocuPosted = "docuposted";
        public const string DocumentLastUpdate = "lastupdate";
        public const string DocumentLastUser = "lastuser";
        public const string DocumentCheckCode = "checkcode";

        public const string EntityTable = "nikyoentity";
        public const string EntitySerialId = "serialid";
        public const string EntityDeleted = "deleted";
        public const string EntityAcctCode = "acctcode";
        /// <summary>
        /// acctgroup appears only in this block; group1 to group3 further down are separate
        /// columns.
        /// </summary>
        public const string EntityAcctGroup = "acctgroup";
        public const string EntityAcctName = "acctname";
        public const string EntityAcctCName = "acctcname";
        public const string EntityAddress1 = "address1";
        public const string EntityAddress2 = "address2";
        public const string EntityAddress3 = "address3";
        public const string EntityAddress4 = "address4";
        public const string EntityTelephone = "telephone";
        public const string EntityMobile = "mobile";
        public const string EntityFax = "fax";
        public const string EntityEmail = "email";
        public const string EntityContact = "contact";
        public const string EntityOccupation = "occupation";
        /// <summary>
        /// idno and dobirth are unprefixed here and in both insurance blocks; the insurance block
        /// also has custidno and custdobirth, which iabinsurance lacks.
        /// </summary>
        public const string EntityIdNo = "idno";
        public const string EntityDoBirth = "dobirth";
        public const string EntityEmployer = "employer";
        public const string EntityUpperLayer = "upperlayer";
        public const string EntityRemarks = "remarks";
        /// <summary>
        /// isafyp, ismpbrate and ismpbpay recur under the same strings in the insurance block,
        /// which adds ismpbnoncore.
        /// </summary>
        public const string EntityIsAfyp = "isafyp";
        public const string EntityIsMpbRate = "ismpbrate";
        public const string EntityIsMpbPay = "ismpbpay";
        public const string EntityCurrency = "currency";
        public const string EntityMultiCurrency = "multicurrency";
        public const string EntityGroup1 = "group1";
        public const string EntityGroup2 = "group2";
        public const string EntityGroup3 = "group3";
        /// <summary>
        /// team matches no column string elsewhere; the insurance block uses agentteam, a different
        /// string.
        /// </summary>
        public const string EntityTeam = "team";
        public const string EntityPosition = "position";
        public const string EntityEmployeeId = "employeeid";
        public const string EntityIdCopy = "idcopy";
        public const string EntityAdrsProof = "adrsproof";
        public const string EntityFundSource = "fundsource";
        /// <summary>
        /// nursingid has a counterpart named custnursingid in the insurance block, not the same
        /// string.
        /// </summary>
        public const string EntityNursingId = "nursingid";
        /// <summary>
        /// ratecode has the same string as barrate's ratecode column, so the two tables hold
        /// equally named columns for a join.
        /// </summary>
        public const string EntityRateCode = "ratecode";
        /// <summary>
        /// overriderate through endallowance appear in no other block under these strings.
        /// </summary>
        public const string EntityOverrideRate = "overriderate";
        public const string EntityCommDate = "commdate";
        public const string EntityAllowance = "allowance";
        public const string EntityMonthCount = "monthcount";
        public const string EntityNonCoreRate = "noncorerate";
        public const string EntityPayRate = "payrate";
        public const string EntityDiscount = "discount";
        public const string EntityStartAllowance = "startallowance";
        public const string EntityEndAllowance = "endallowance";
        /// <summary>
        /// prodreq1 to prodreq36 use bare digits, so for n = 7 the name is "prodreq" + 7, giving
        /// prodreq7; a padded "prodreq07" names nothing here.
        /// </summary>
        public const string EntityProdReq1 = "prodreq1";
        public const string EntityProdReq2 = "prodreq2";
        public const string EntityProdReq3 = "prodreq3";
        public const string EntityProdReq4 = "prodreq4";
        public const string EntityProdReq5 = "prodreq5";
        public const string EntityProdReq6 = "prodreq6";
        public const string EntityProdReq7 = "prodreq7";
        public const string EntityProdReq8 = "prodreq8";
        public const string EntityProdReq9 = "prodreq9";
        public const string EntityProdReq10 = "prodreq10";
        public const string EntityProdReq11 = "prodreq11";
        public const string EntityProdReq12 = "prodreq12";
        public const string EntityProdReq13 = "prodreq13";
        public const string EntityProdReq14 = "prodreq14";
        public const string EntityProdReq15 = "prodreq15";
        public const string EntityProdReq16 = "prodreq16";
        public const string EntityProdReq17 = "prodreq17";
        public const string EntityProdReq18 = "prodreq18";
        public const string EntityProdReq19 = "prodreq19";
        public const string EntityProdReq20 = "prodreq20";
        public const string EntityProdReq21 = "prodreq21";
        public const string EntityProdReq22 = "prodreq22";
        public const string EntityProdReq23 = "prodreq23";
        public const string EntityProdReq24 = "prodreq24";
        public const string EntityProdReq25 = "prodreq25";
        public const string EntityProdReq26 = "prodreq26";
        public const string EntityProdReq27 = "prodreq27";
        public const string EntityProdReq28 = "prodreq28";
        public const string EntityProdReq29 = "prodreq29";
        public const string EntityProdReq30 = "prodreq30";
        public const string EntityProdReq31 = "prodreq31";
        public const string EntityProdReq32 = "prodreq32";
        public const string EntityProdReq33 = "prodreq33";
        public const string EntityProdReq34 = "prodreq34";
        public const string EntityProdReq35 = "prodreq35";
        public const string EntityProdReq36 = "prodreq36";
        /// <summary>
        /// The allow group, like prodreq, runs 1 to 36 with bare digits; the single allowance
        /// column above also begins with allow, so a prefix test on allow matches it too.
        /// </summary>
        public const string EntityAllow1 = "allow1";
        public const string EntityAllow2 = "allow2";
        public const string EntityAllow3 = "allow3";
        public const string EntityAllow4 = "allow4";
        public const string EntityAllow5 = "allow5";
        public const string EntityAllow6 = "allow6";
        public const string EntityAllow7 = "allow7";
        public const string EntityAllow8 = "allow8";
        public const string EntityAllow9 = "allow9";
        public const string EntityAllow10 = "allow10";
        public const string EntityAllow11 = "allow11";
        public const string EntityAllow12 = "allow12";
        public const string EntityAllow13 = "allow13";
        public const string EntityAllow14 = "allow14";
        public const string EntityAllow15 = "allow15";
        public const string EntityAllow16 = "allow16";
        public const string EntityAllow17 = "allow17";
        public const string EntityAllow18 = "allow18";
        public const string EntityAllow19 = "allow19";
        public const string EntityAllow20 = "allow20";
        public const string EntityAllow21 = "allow21";
        public const string EntityAllow22 = "allow22";
        public const string EntityAllow23 = "allow23";
        public const string EntityAllow24 = "allow24";
        public const string EntityAllow25 = "allow25";
        public const string EntityAllow26 = "allow26";
        public const string EntityAllow27 = "allow27";
        public const string EntityAllow28 = "allow28";
        public const string EntityAllow29 = "allow29";
        public const string EntityAllow30 = "allow30";
        public const string EntityAllow31 = "allow31";
        public const string EntityAllow32 = "allow32";
        public const string EntityAllow33 = "allow33";
        public const string EntityAllow34 = "allow34";
        public const string EntityAllow35 = "allow35";
        public const string EntityAllow36 = "allow36";
        /// <summary>
        /// held1 to held36 is the third group of 36; one index n gives prodreq n, allow n, held n
        /// and catchup n together, so a single 36-step loop reaches all four groups.
        /// </summary>
        public const string EntityHeld1 = "held1";
        public const string EntityHeld2 = "held2";
        public const string EntityHeld3 = "held3";
        public const string EntityHeld4 = "held4";
        public const string EntityHeld5 = "held5";
        public const string EntityHeld6 = "held6";
        public const string EntityHeld7 = "held7";
        public const string EntityHeld8 = "held8";
        public const string EntityHeld9 = "held9";
        public const string EntityHeld10 = "held10";
        public const string EntityHeld11 = "held11";
        public const string EntityHeld12 = "held12";
        public const string EntityHeld13 = "held13";
        public const string EntityHeld14 = "held14";
        public const string EntityHeld15 = "held15";
        public const string EntityHeld16 = "held16";
        public const string EntityHeld17 = "held17";
        public const string EntityHeld18 = "held18";
        public const string EntityHeld19 = "held19";
        public const string EntityHeld20 = "held20";
        public const string EntityHeld21 = "held21";
        public const string EntityHeld22 = "held22";
        public const string EntityHeld23 = "held23";
        public const string EntityHeld24 = "held24";
        public const string EntityHeld25 = "held25";
        public const string EntityHeld26 = "held26";
        public const string EntityHeld27 = "held27";
        public const string EntityHeld28 = "held28";
        public const string EntityHeld29 = "held29";
        public const string EntityHeld30 = "held30";
        public const string EntityHeld31 = "held31";
        public const string EntityHeld32 = "held32";
        public const string EntityHeld33 = "held33";
        public const string EntityHeld34 = "held34";
        public const string EntityHeld35 = "held35";
        public const string EntityHeld36 = "held36";
        /// <summary>
        /// catchup1 to catchup36 closes the numbered groups, bringing them to 144 columns across
        /// the four.
        /// </summary>
        public const string EntityCatchUp1 = "catchup1";
        public const string EntityCatchUp2 = "catchup2";
        public const string EntityCatchUp3 = "catchup3";
        public const string EntityCatchUp4 = "catchup4";
        public const string EntityCatchUp5 = "catchup5";
        public const string EntityCatchUp6 = "catchup6";
        public const string EntityCatchUp7 = "catchup7";
        public const string EntityCatchUp8 = "catchup8";
        public const string EntityCatchUp9 = "catchup9";
        public const string EntityCatchUp10 = "catchup10";
        public const string EntityCatchUp11 = "catchup11";
        public const string EntityCatchUp12 = "catchup12";
        public const string EntityCatchUp13 = "catchup13";
        public const string EntityCatchUp14 = "catchup14";
        public const string EntityCatchUp15 = "catchup15";
        public const string EntityCatchUp16 = "catchup16";
        public const string EntityCatchUp17 = "catchup17";
        public const string EntityCatchUp18 = "catchup18";
        public const string EntityCatchUp19 = "catchup19";
        public const string EntityCatchUp20 = "catchup20";
        public const string EntityCatchUp21 = "catchup21";
        public const string EntityCatchUp22 = "catchup22";
        public const string EntityCatchUp23 = "catchup23";
        public const string EntityCatchUp24 = "catchup24";
        public const string EntityCatchUp25 = "catchup25";
        public const string EntityCatchUp26 = "catchup26";
        public const string EntityCatchUp27 = "catchup27";
        public const string EntityCatchUp28 = "catchup28";
        public const string EntityCatchUp29 = "catchup29";
        public const string EntityCatchUp30 = "catchup30";
        public const string EntityCatchUp31 = "catchup31";
        public const string EntityCatchUp32 = "catchup32";
        public const string EntityCatchUp33 = "catchup33";
        public const string EntityCatchUp34 = "catchup34";
        public const string EntityCatchUp35 = "catchup35";
        public const string EntityCatchUp36 = "catchup36";
        /// <summary>
        /// linktype, lastupdate, lastuser and checkcode end this block in the same order as they
        /// end iabentity.
        /// </summary>
        public const string EntityLinkType = "linktype";
        public const string EntityLastUpdate = "lastupdate";
        public const string EntityLastUser = "lastuser";
        public const string EntityCheckCode = "checkcode";

        /// <summary>
        /// After the identity and customer columns, the insurance block runs through product flags,
        /// agent and upper-layer commission columns, five extra groups, the sche and five rider
        /// groups, breakdown and motor columns, the premium runs, life and renewal fields, mortgage
        /// fields and four request groups before the confirm and audit columns.
        /// </summary>
        public const string InsuranceTable = "nikyoinsurance";
        public const string InsuranceSerialId = "serialid";
        public const string InsuranceDeleted = "deleted";
        public const string InsuranceInsHeader = "insheader";
        public const string InsuranceInsType = "instype";
        public const string InsuranceIncentiveType = "incentivetype";
        public const string InsuranceInsNo = "insno";
        public const string InsuranceInsGroup = "insgroup";
        public const string InsuranceCaseNo = "caseno";
        public const string InsurancePolicyYear = "policyyear";
        public const string InsuranceInsDate = "insdate";
        public const string InsuranceSubmitDate = "submitdate";
        public const string InsuranceCustCode = "custcode";
        public const string InsuranceCustName = "custname";
        public const string InsuranceCustCName = "custcname";
        public const string InsuranceCustAddress1 = "custaddress1";
        public const string InsuranceCustAddress2 = "custaddress2";
        public const string InsuranceCustAddress3 = "custaddress3";
        public const string InsuranceCustAddress4 = "custaddress4";
        public const string InsuranceCustTelephone = "custtelephone";
        public const string InsuranceCustMobile = "custmobile";
        public const string InsuranceCustFax = "custfax";
        public const string InsuranceCustEmail = "custemail";
        public const string InsuranceCustContact = "custcontact";
        public const string InsuranceCustOccupation = "custoccupation";
        /// <summary>
        /// custidno, custdobirth and custnursingid have no counterpart in iabinsurance; they match
        /// by name the idno, dobirth and nursingid columns of the entity block.
        /// </summary>
        public const string InsuranceCustIdNo = "custidno";
        public const string InsuranceCustDoBirth = "custdobirth";
        public const string InsuranceCustEmployer = "custemployer";
        public const string InsuranceCustIdCopy = "custidcopy";
        public const string InsuranceCustAdrsProof = "custadrsproof";
        public const string InsuranceCustFnaRequire = "custfnarequire";
        public const string InsuranceCustFundSource = "custfundsource";
        public const string InsuranceCustNursingId = "custnursingid";
        public const string InsuranceIsOwner = "isowner";
        public const string InsuranceOwnerName = "ownername";
        public const string InsuranceOwnerRelation = "ownerrelation";
        public const string InsuranceOwnerGender = "ownergender";
        public const string InsuranceOwnerDoBirth = "ownerdobirth";
        public const string InsuranceOwnerIdNo = "owneridno";
        public const string InsuranceOwnerIdCopy = "owneridcopy";
        public const string InsuranceOwnerNationality = "ownernationality";
        public const string InsuranceOwnerOccupation = "owneroccupation";
        public const string InsuranceOwnerEmployer = "owneremployer";
        public const string InsuranceProdCode = "prodcode";
        public const string InsuranceIsAfyp = "isafyp";
        public const string InsuranceIsMpbRate = "ismpbrate";
        public const string InsuranceIsMpbPay = "ismpbpay";
        public const string InsuranceIsMpbNonCore = "ismpbnoncore";
        public const string InsuranceProdType = "prodtype";
        /// <summary>
        /// dnprefix also appears in the product block under the same string, and not in iabproduct
        /// or iabinsurance.
        /// </summary>
        public const string InsuranceDnPrefix = "dnprefix";
        public const string InsuranceCost = "cost";
        public const string InsuranceIncome = "income";
        public const string InsuranceComm = "comm";
        public const string InsuranceRebate = "rebate";
        public const string InsurancePrinCode = "princode";
        public const string InsuranceInsured = "insured";
        public const string InsuranceCoverage = "coverage";
        public const string InsuranceRemarks = "remarks";
        public const string InsuranceInsuredCurrency = "insuredcurrency";
        public const string InsuranceInsuredRate = "insuredrate";
        public const string InsuranceInsuredSum = "insuredsum";
        public const string InsurancePolicyNo = "policyno";
        public const string InsuranceEndorsement = "endorsement";
        public const string InsurancePeriodFrom = "periodfrom";
        public const string InsurancePeriodTo = "periodto";
        public const string InsuranceIdNo = "idno";
        public const string InsuranceDoBirth = "dobirth";
        public const string InsuranceGender = "gender";
        public const string InsuranceMarital = "marital";
        public const string InsuranceVehRegNo = "vehregno";
        public const string InsuranceVehRegIssue = "vehregissue";
        /// <summary>
        /// agentcommoncost comes before agentcode; agentcode, agentteam, agentpayrate and agentcomm
        /// then open a code, payrate, comm pattern that the upper and extra groups repeat.
        /// </summary>
        public const string InsuranceAgentCommOnCost = "agentcommoncost";
        public const string InsuranceAgentCode = "agentcode";
        public const string InsuranceAgentTeam = "agentteam";
        public const string InsuranceAgentPayRate = "agentpayrate";
        public const string InsuranceAgentComm = "agentcomm";
        /// <summary>
        /// Each upper layer n has three columns, upperlayer n, upperpayrate n and uppercomm n, so n
        /// = 2 gives upperlayer2, upperpayrate2 and uppercomm2; the first column is called layer
        /// here but code in the extra groups.
        /// </summary>
        public const string InsuranceUpperLayer1 = "upperlayer1";
        public const string InsuranceUpperPayRate1 = "upperpayrate1";
        public const string InsuranceUpperComm1 = "uppercomm1";
        public const string InsuranceUpperLayer2 = "upperlayer2";
        public const string InsuranceUpperPayRate2 = "upperpayrate2";
        public const string InsuranceUpperComm2 = "uppercomm2";
        public const string InsuranceUpperLayer3 = "upperlayer3";
        public const string InsuranceUpperPayRate3 = "upperpayrate3";
        public const string InsuranceUpperComm3 = "uppercomm3";
        public const string InsuranceUpperLayer4 = "upperlayer4";
        public const string InsuranceUpperPayRate4 = "upperpayrate4";
        public const string InsuranceUpperComm4 = "uppercomm4";
        /// <summary>
        /// The five extra groups use extracode, extrapayrate and extracomm with bare digits 1 to 5,
        /// so n = 5 gives extracode5, extrapayrate5 and extracomm5.
        /// </summary>
        public const string InsuranceExtraCode1 = "extracode1";
        public const string InsuranceExtraPayRate1 = "extrapayrate1";
        public const string InsuranceExtraComm1 = "extracomm1";
        public const string InsuranceExtraCode2 = "extracode2";
        public const string InsuranceExtraPayRate2 = "extrapayrate2";
        public const string InsuranceExtraComm2 = "extracomm2";
        public const string InsuranceExtraCode3 = "extracode3";
        public const string InsuranceExtraPayRate3 = "extrapayrate3";
        public const string InsuranceExtraComm3 = "extracomm3";
        public const string InsuranceExtraCode4 = "extracode4";
        public const string InsuranceExtraPayRate4 = "extrapayrate4";
        public const string InsuranceExtraComm4 = "extracomm4";
        public const string InsuranceExtraCode5 = "extracode5";
        public const string InsuranceExtraPayRate5 = "extrapayrate5";
        public const string InsuranceExtraComm5 = "extracomm5";
        /// <summary>
        /// agentsummary appears in no other block.
        /// </summary>
        public const string InsuranceAgentSummary = "agentsummary";
        /// <summary>
        /// The sche columns line up by name with the schedule block: schecode is the same string
        /// there, while schedescription, schecdescription, schebenefit, schepayterm, scheage and
        /// scheremarks correspond to that block's unprefixed description, cdescription, benefit,
        /// payterm, age and remarks, so copying between them needs each name mapped.
        /// </summary>
        public const string InsuranceScheCode = "schecode";
        public const string InsuranceScheDescription = "schedescription";
        public const string InsuranceScheCDescription = "schecdescription";
        public const string InsuranceScheBenefit = "schebenefit";
        public const string InsuranceSchePayTerm = "schepayterm";
        public const string InsuranceScheAge = "scheage";
        public const string InsuranceScheRemarks = "scheremarks";
        /// <summary>
        /// scherate1 to scherate10 use bare digits and line up with the schedule block's rate1 to
        /// rate10, so n = 10 gives scherate10 here and rate10 there.
        /// </summary>
        public const string InsuranceScheRate1 = "scherate1";
        public const string InsuranceScheRate2 = "scherate2";
        public const string InsuranceScheRate3 = "scherate3";
        public const string InsuranceScheRate4 = "scherate4";
        public const string InsuranceScheRate5 = "scherate5";
        public const string InsuranceScheRate6 = "scherate6";
        public const string InsuranceScheRate7 = "scherate7";
        public const string InsuranceScheRate8 = "scherate8";
        public const string InsuranceScheRate9 = "scherate9";
        public const string InsuranceScheRate10 = "scherate10";
        /// <summary>
        /// The override names differ between the two blocks, scheovera1 here against overridea1 in
        /// schedule, so they cannot be made by putting the sche prefix in front of the schedule
        /// strings.
        /// </summary>
        public const string InsuranceScheOverA1 = "scheovera1";
        public const string InsuranceScheOverA2 = "scheovera2";
        public const string InsuranceScheOverA3 = "scheovera3";
        public const string InsuranceScheOverB1 = "scheoverb1";
        public const string InsuranceScheOverB2 = "scheoverb2";
        public const string InsuranceScheOverB3 = "scheoverb3";
        /// <summary>
        /// The schedule block has rateasbase but no base column; multiplier, just below, is the
        /// same unprefixed string in both blocks.
        /// </summary>
        public const string InsuranceScheBase = "schebase";
        public const string InsuranceNoPremiumUpdate = "nopremiumupdate";
        public const string InsuranceMultiplier = "multiplier";
        /// <summary>
        /// Each of the five rider groups has the same nineteen columns after the prefix "rider" +
        /// n: code, description, cdescription, benefit, payterm, age, remarks, rateasbase, rate1 to
        /// rate10 and base. For n = 3 and rate 7 the name is rider3rate7.
        /// </summary>
        public const string InsuranceRider1Code = "rider1code";
        public const string InsuranceRider1Description = "rider1description";
        public const string InsuranceRider1CDescription = "rider1cdescription";
        public const string InsuranceRider1Benefit = "rider1benefit";
        public const string InsuranceRider1PayTerm = "rider1payterm";
        public const string InsuranceRider1Age = "rider1age";
        public const string InsuranceRider1Remarks = "rider1remarks";
        public const string InsuranceRider1RateAsBase = "rider1rateasbase";
        public const string InsuranceRider1Rate1 = "rider1rate1";
        public const string InsuranceRider1Rate2 = "rider1rate2";
        public const string InsuranceRider1Rate3 = "rider1rate3";
        public const string InsuranceRider1Rate4 = "rider1rate4";
        public const string InsuranceRider1Rate5 = "rider1rate5";
        public const string InsuranceRider1Rate6 = "rider1rate6";
        public const string InsuranceRider1Rate7 = "rider1rate7";
        public const string InsuranceRider1Rate8 = "rider1rate8";
        public const string InsuranceRider1Rate9 = "rider1rate9";
        public const string InsuranceRider1Rate10 = "rider1rate10";
        public const string InsuranceRider1Base = "rider1base";
        /// <summary>
        /// Rider 2 repeats rider 1's nineteen columns with 2 after rider; because rider2rate10 has
        /// two digits and rider2rate2 one, an ordinal sort of the names puts rate10 straight after
        /// rate1 and before rate2.
        /// </summary>
        public const string InsuranceRider2Code = "rider2code";
        public const string InsuranceRider2Description = "rider2description";
        public const string InsuranceRider2CDescription = "rider2cdescription";
        public const string InsuranceRider2Benefit = "rider2benefit";
        public const string InsuranceRider2PayTerm = "rider2payterm";
        public const string InsuranceRider2Age = "rider2age";
        public const string InsuranceRider2Remarks = "rider2remarks";
        public const string InsuranceRider2RateAsBase = "rider2rateasbase";
        public const string InsuranceRider2Rate1 = "rider2rate1";
        public const string InsuranceRider2Rate2 = "rider2rate2";
        public const string InsuranceRider2Rate3 = "rider2rate3";
        public const string InsuranceRider2Rate4 = "rider2rate4";
        public const string InsuranceRider2Rate5 = "rider2rate5";
        public const string InsuranceRider2Rate6 = "rider2rate6";
        public const string InsuranceRider2Rate7 = "rider2rate7";
        public const string InsuranceRider2Rate8 = "rider2rate8";
        public const string InsuranceRider2Rate9 = "rider2rate9";
        public const string InsuranceRider2Rate10 = "rider2rate10";
        public const string InsuranceRider2Base = "rider2base";
        /// <summary>
        /// Rider 3 repeats the same nineteen-column layout, so rider3base, like the other base
        /// columns, ends its group.
        /// </summary>
        public const string InsuranceRider3Code = "rider3code";
        public const string InsuranceRider3Description = "rider3description";
        public const string InsuranceRider3CDescription = "rider3cdescription";
        public const string InsuranceRider3Benefit = "rider3benefit";
        public const string InsuranceRider3PayTerm = "rider3payterm";
        public const string InsuranceRider3Age = "rider3age";
        public const string InsuranceRider3Remarks = "rider3remarks";
        public const string InsuranceRider3RateAsBase = "rider3rateasbase";
        public const string InsuranceRider3Rate1 = "rider3rate1";
        public const string InsuranceRider3Rate2 = "rider3rate2";
        public const string InsuranceRider3Rate3 = "rider3rate3";
        public const string InsuranceRider3Rate4 = "rider3rate4";
        public const string InsuranceRider3Rate5 = "rider3rate5";
        public const string InsuranceRider3Rate6 = "rider3rate6";
        public const string InsuranceRider3Rate7 = "rider3rate7";
        public const string InsuranceRider3Rate8 = "rider3rate8";
        public const string InsuranceRider3Rate9 = "rider3rate9";
        public const string InsuranceRider3Rate10 = "rider3rate10";
        public const string InsuranceRider3Base = "rider3base";
        /// <summary>
        /// Rider 4 repeats the same layout; its rateasbase column is rider4rateasbase, the n-th
        /// group's form of the schedule block's rateasbase.
        /// </summary>
        public const string InsuranceRider4Code = "rider4code";
        public const string InsuranceRider4Description = "rider4description";
        public const string InsuranceRider4CDescription = "rider4cdescription";
        public const string InsuranceRider4Benefit = "rider4benefit";
        public const string InsuranceRider4PayTerm = "rider4payterm";
        public const string InsuranceRider4Age = "rider4age";
        public const string InsuranceRider4Remarks = "rider4remarks";
        public const string InsuranceRider4RateAsBase = "rider4rateasbase";
        public const string InsuranceRider4Rate1 = "rider4rate1";
        public const string InsuranceRider4Rate2 = "rider4rate2";
        public const string InsuranceRider4Rate3 = "rider4rate3";
        public const string InsuranceRider4Rate4 = "rider4rate4";
        public const string InsuranceRider4Rate5 = "rider4rate5";
        public const string InsuranceRider4Rate6 = "rider4rate6";
        public const string InsuranceRider4Rate7 = "rider4rate7";
        public const string InsuranceRider4Rate8 = "rider4rate8";
        public const string InsuranceRider4Rate9 = "rider4rate9";
        public const string InsuranceRider4Rate10 = "rider4rate10";
        public const string InsuranceRider4Base = "rider4base";
        /// <summary>
        /// Rider 5 is the last rider group; names built for n = 6 match no column here.
        /// </summary>
        public const string InsuranceRider5Code = "rider5code";
        public const string InsuranceRider5Description = "rider5description";
        public const string InsuranceRider5CDescription = "rider5cdescription";
        public const string InsuranceRider5Benefit = "rider5benefit";
        public const string InsuranceRider5PayTerm = "rider5payterm";
        public const string InsuranceRider5Age = "rider5age";
        public const string InsuranceRider5Remarks = "rider5remarks";
        public const string InsuranceRider5RateAsBase = "rider5rateasbase";
        public const string InsuranceRider5Rate1 = "rider5rate1";
        public const string InsuranceRider5Rate2 = "rider5rate2";
        public const string InsuranceRider5Rate3 = "rider5rate3";
        public const string InsuranceRider5Rate4 = "rider5rate4";
        public const string InsuranceRider5Rate5 = "rider5rate5";
        public const string InsuranceRider5Rate6 = "rider5rate6";
        public const string InsuranceRider5Rate7 = "rider5rate7";
        public const string InsuranceRider5Rate8 = "rider5rate8";
        public const string InsuranceRider5Rate9 = "rider5rate9";
        public const string InsuranceRider5Rate10 = "rider5rate10";
        public const string InsuranceRider5Base = "rider5base";
        /// <summary>
        /// isbreakdown and breakdown are separate strings, so a test for names ending in breakdown
        /// matches both.
        /// </summary>
        public const string InsuranceIsBreakdown = "isbreakdown";
        public const string InsuranceBreakdown = "breakdown";
        /// <summary>
        /// The motor-prefixed columns run from motorregmark to motordriver4 and exist only in this
        /// block; vehregno and vehregissue above are separate unprefixed columns that iabinsurance
        /// also has.
        /// </summary>
        public const string InsuranceMotorRegMark = "motorregmark";
        public const string InsuranceMotorModel = "motormodel";
        public const string InsuranceMotorCapacity = "motorcapacity";
        public const string InsuranceMotorType = "motortype";
        public const string InsuranceMotorYear = "motoryear";
        public const string InsuranceMotorEngine = "motorengine";
        public const string InsuranceMotorChassis = "motorchassis";
        public const string InsuranceMotorSeating = "motorseating";
        public const string InsuranceMotorDriver = "motordriver";
        public const string InsuranceMotorAge = "motorage";
        public const string InsuranceMotorExperience = "motorexperience";
        public const string InsuranceMotorOccupation = "motoroccupation";
        public const string InsuranceMotorClaimDisc = "motorclaimdisc";
        /// <summary>
        /// motordriver2 to motordriver4 are numbered, but the first driver column is plain
        /// motordriver, not motordriver1, so "motordriver" + n works only for n from 2 to 4.
        /// </summary>
        public const string InsuranceMotorDriver2 = "motordriver2";
        public const string InsuranceMotorDriver3 = "motordriver3";
        public const string InsuranceMotorDriver4 = "motordriver4";
        public const string InsuranceOnInsured = "oninsured";
        /// <summary>
        /// custrate through custoriginal are the same thirteen strings as in iabinsurance, so a
        /// premium routine can name these columns the same way for either table.
        /// </summary>
        public const string InsuranceCustRate = "custrate";
        public const string InsuranceCustGrossPremium = "custgrosspremium";
        public const string InsuranceCustEcLevyBase = "custeclevybase";
        public const string InsuranceCustEcLevyRate = "custeclevyrate";
        public const string InsuranceCustEcLevy = "custeclevy";
        public const string InsuranceCustMibLevyRate = "custmiblevyrate";
        public const string InsuranceCustMibLevy = "custmiblevy";
        public const string InsuranceCustIaLevyRate = "custialevyrate";
        public const string InsuranceCustIaLevy = "custialevy";
        public const string InsuranceCustDiscountRate = "custdiscountrate";
        public const string InsuranceCustDiscount = "custdiscount";
        public const string InsuranceCustNetPremium = "custnetpremium";
        public const string InsuranceCustOriginal = "custoriginal";
        /// <summary>
        /// The six prin columns match iabinsurance's run string for string.
        /// </summary>
        public const string InsurancePrinRate = "prinrate";
        public const string InsurancePrinGrossPremium = "pringrosspremium";
        public const string InsurancePrinDiscountRate = "prindiscountrate";
        public const string InsurancePrinDiscount = "prindiscount";
        public const string InsurancePrinNetPremium = "prinnetpremium";
        public const string InsurancePrinOriginal = "prinoriginal";
        /// <summary>
        /// agentnetcomm has no counterpart in iabinsurance; agentoriginal is shared with it.
        /// </summary>
        public const string InsuranceAgentNetComm = "agentnetcomm";
        public const string InsuranceAgentOriginal = "agentoriginal";
        /// <summary>
        /// ibagentrate, ibmultiplier, ibagentpayrate and ibagentdiscount carry an ib prefix that
        /// sets them apart from agentpayrate and multiplier above; using the wrong one of each pair
        /// reads a different column with no compiler error.
        /// </summary>
        public const string InsuranceIbAgentRate = "ibagentrate";
        public const string InsuranceIbMultiplier = "ibmultiplier";
        public const string InsuranceIbAgentPayRate = "ibagentpayrate";
        public const string InsuranceIbAgentDiscount = "ibagentdiscount";
        /// <summary>
        /// agenttotalcomm sits apart from agentcomm and agentnetcomm; all three are distinct
        /// strings.
        /// </summary>
        public const string InsuranceAgentTotalComm = "agenttotalcomm";
        public const string InsuranceProfit = "profit";
        public const string InsurancePayOption = "payoption";
        public const string InsuranceLifePremium = "lifepremium";
        public const string InsuranceLifeLevy = "lifelevy";
        public const string InsuranceInitialPremium = "initialpremium";
        /// <summary>
        /// afyc, totalrevenue, mpfcore, mpfnoncore and afyp have no counterpart in iabinsurance;
        /// afyp is the isafyp flag's string without the is.
        /// </summary>
        public const string InsuranceAfyc = "afyc";
        public const string InsuranceTotalRevenue = "totalrevenue";
        public const string InsuranceMpfCore = "mpfcore";
        public const string InsuranceMpfNonCore = "mpfnoncore";
        public const string InsuranceAfyp = "afyp";
        public const string InsuranceLifeComm01 = "lifecomm01";
        public const string InsuranceLifeComm02 = "lifecomm02";
        public const string InsuranceLifePayTerm = "lifepayterm";
        public const string InsuranceLifeInitialPaidBy = "lifeinitialpaidby";
        public const string InsuranceLifeStatus = "lifestatus";
        public const string InsuranceLifeExpireDate = "lifeexpiredate";
        /// <summary>
        /// mastercaseno, caseno and renewcaseno are distinct strings that all end in caseno, so a
        /// suffix test on caseno matches all three.
        /// </summary>
        public const string InsuranceMasterCaseNo = "mastercaseno";
        public const string InsuranceRenewStatus = "renewstatus";
        public const string InsuranceRenewDate = "renewdate";
        public const string InsuranceRenewCaseNo = "renewcaseno";
        /// <summary>
        /// ismortgage, mortgagee and mortexpiredate share no common prefix, since ismortgage begins
        /// with is, so each must be named on its own.
        /// </summary>
        public const string InsuranceIsMortgage = "ismortgage";
        public const string InsuranceMortgagee = "mortgagee";
        public const string InsuranceMortExpireDate = "mortexpiredate";
        /// <summary>
        /// internalremarks appears only here; remarks, a separate column, is above.
        /// </summary>
        public const string InsuranceInternalRemarks = "internalremarks";
        /// <summary>
        /// Each of the four request groups has six columns in the same order: pending, requestat,
        /// requestby, remarks, signed and docuno, after the prefix dnote, cnote, recpt or renew, so
        /// cnote with requestby gives cnoterequestby.
        /// </summary>
        public const string InsuranceDNotePending = "dnotepending";
        public const string InsuranceDNoteRequestAt = "dnoterequestat";
        public const string InsuranceDNoteRequestBy = "dnoterequestby";
        public const string InsuranceDNoteRemarks = "dnoteremarks";
        public const string InsuranceDNoteSigned = "dnotesigned";
        public const string InsuranceDNoteDocuNo = "dnotedocuno";
        /// <summary>
        /// The cnote group repeats the dnote layout with the cnote prefix, ending with cnotedocuno.
        /// </summary>
        public const string InsuranceCNotePending = "cnotepending";
        public const string InsuranceCNoteRequestAt = "cnoterequestat";
        public const string InsuranceCNoteRequestBy = "cnoterequestby";
        public const string InsuranceCNoteRemarks = "cnoteremarks";
        public const string InsuranceCNoteSigned = "cnotesigned";
        public const string InsuranceCNoteDocuNo = "cnotedocuno";
        /// <summary>
        /// The recpt group repeats the same layout with the recpt prefix.
        /// </summary>
        public const string InsuranceRecptPending = "recptpending";
        public const string InsuranceRecptRequestAt = "recptrequestat";
        public const string InsuranceRecptRequestBy = "recptrequestby";
        public const string InsuranceRecptRemarks = "recptremarks";
        public const string InsuranceRecptSigned = "recptsigned";
        public const string InsuranceRecptDocuNo = "recptdocuno";
        /// <summary>
        /// renewpending through renewdocuno share the renew stem with renewstatus, renewdate and
        /// renewcaseno above but form a separate group of six.
        /// </summary>
        public const string InsuranceRenewPending = "renewpending";
        public const string InsuranceRenewRequestAt = "renewrequestat";
        public const string InsuranceRenewRequestBy = "renewrequestby";
        public const string InsuranceRenewRemarks = "renewremarks";
        public const string InsuranceRenewSigned = "renewsigned";
        public const string InsuranceRenewDocuNo = "renewdocuno";
        public const string InsuranceConfirmed = "confirmed";
        public const string InsuranceConfirmAt = "confirmat";
        public const string InsuranceConfirmBy = "confirmby";
        public const string InsuranceLastUpdate = "lastupdate";
        public const string InsuranceLastUser = "lastuser";
        public const string InsuranceCheckCode = "checkcode";

        /// <summary>
        /// inslink holds instype and insno with a linktype and linkno pair; linktype is shared with
        /// many blocks, but linkno appears only here and in iabinslink.
        /// </summary>
        public const string InsLinkTable = "nikyoinslink";
        public const string InsLinkSerialId = "serialid";
        public const string InsLinkDeleted = "deleted";
        public const string InsLinkInsType = "instype";
        public const string InsLinkInsNo = "insno";
        public const string InsLinkLinkType = "linktype";
        public const string InsLinkLinkNo = "linkno";
        public const string InsLinkLastUpdate = "lastupdate";
        public const string InsLinkLastUser = "lastuser";
        public const string InsLinkCheckCode = "checkcode";

        /// <summary>
        /// product's columns are iabproduct's plus dnprefix; ProductCode holds prodcode, not
        /// productcode, which is the string sartproduct and the sart item tables use.
        /// </summary>
        public const string ProductTable = "nikyoproduct";
        public const string ProductSerialId = "serialid";
        public const string ProductDeleted = "deleted";
        public const string ProductCode = "prodcode";
        public const string ProductDesc = "proddesc";
        public const string ProductCDesc = "prodcdesc";
        public const string ProductType = "prodtype";
        public const string ProductDnPrefix = "dnprefix";
        public const string ProductParticular = "particular";
        public const string ProductCost = "cost";
        public const string ProductIncome = "income";
        public const string ProductComm = "comm";
        public const string ProductRebate = "rebate";
        public const string ProductLastUpdate = "lastupdate";
        public const string ProductLastUser = "lastuser";
        public const string ProductCheckCode = "checkcode";

        /// <summary>
        /// schedule names a schecode, description columns, benefit, payterm, age, business,
        /// princode, remarks, multiplier, rateasbase, ten numbered rates and two groups of three
        /// overrides.
        /// </summary>
        public const string ScheduleTable = "nikyoschedule";
        public const string ScheduleSerialId = "serialid";
        public const string ScheduleDeleted = "deleted";
        public const string ScheduleCode = "schecode";
        /// <summary>
        /// The description, benefit, payterm, age and remarks strings are unprefixed here, while
        /// the insurance block stores the matching columns as schedescription, schebenefit and so
        /// on.
        /// </summary>
        public const string ScheduleDescription = "description";
        public const string ScheduleCDescription = "cdescription";
        public const string ScheduleBenefit = "benefit";
        public const string SchedulePayTerm = "payterm";
        public const string ScheduleAge = "age";
        /// <summary>
        /// business appears in no other block; princode is shared with both insurance blocks.
        /// </summary>
        public const string ScheduleBusiness = "business";
        public const string SchedulePrinCode = "princode";
        public const string ScheduleRemarks = "remarks";
        public const string ScheduleMultiplier = "multiplier";
        /// <summary>
        /// rateasbase is the same word the rider groups use after their prefix, as in
        /// rider1rateasbase.
        /// </summary>
        public const string ScheduleRateAsBase = "rateasbase";
        /// <summary>
        /// rate1 to rate10 use bare digits; rate alone is a separate string used by exrate and the
        /// sart booking tables.
        /// </summary>
        public const string ScheduleRate1 = "rate1";
        public const string ScheduleRate2 = "rate2";
        public const string ScheduleRate3 = "rate3";
        public const string ScheduleRate4 = "rate4";
        public const string ScheduleRate5 = "rate5";
        public const string ScheduleRate6 = "rate6";
        public const string ScheduleRate7 = "rate7";
        public const string ScheduleRate8 = "rate8";
        public const string ScheduleRate9 = "rate9";
        public const string ScheduleRate10 = "rate10";
        /// <summary>
        /// overridea1 to overridea3 and overrideb1 to overrideb3 put the letter before the digit,
        /// as barrate does with extraratea1.
        /// </summary>
        public const string ScheduleOverrideA1 = "overridea1";
        public const string ScheduleOverrideA2 = "overridea2";
        public const string ScheduleOverrideA3 = "overridea3";
        public const string ScheduleOverrideB1 = "overrideb1";
        public const string ScheduleOverrideB2 = "overrideb2";
        public const string ScheduleOverrideB3 = "overrideb3";
        public const string ScheduleLastUpdate = "lastupdate";
        public const string ScheduleLastUser = "lastuser";
        public const string ScheduleCheckCode = "checkcode";

        /// <summary>
        /// particular's text column has the same string as the table itself, and its code column is
        /// partcode.
        /// </summary>
        public const string ParticularTable = "particular";
        public const string ParticularSerialId = "serialid";
        public const string ParticularDeleted = "deleted";
        public const string ParticularPartCode = "partcode";
        /// <summary>
        /// ParticularTable and ParticularText are equal, so they cannot both be case labels in one
        /// switch statement.
        /// </summary>
        public const string ParticularText = "particular";
        public const string ParticularLastUpdate = "lastupdate";
        public const string ParticularLastUser = "lastuser";
        public const string ParticularCheckCode = "checkcode";

        /// <summary>
        /// sartagent shares acctcode, the address and contact columns, incharge, the credit
        /// columns, discountrate, group1 to group3, consolidation and linktype with amaster; it
        /// adds name, currency and sart columns and uses remarks1 and remarks2 where amaster has
        /// remarks.
        /// </summary>
        public const string SartAgentTable = "sartagent";
        public const string SartAgentSerialId = "serialid";
        public const string SartAgentDeleted = "deleted";
        public const string SartAgentAcctCode = "acctcode";
        public const string SartAgentAcctName = "acctname";
        public const string SartAgentAcctCName = "acctcname";
        public const string SartAgentAddress1 = "address1";
        public const string SartAgentAddress2 = "address2";
        public const string SartAgentAddress3 = "address3";
        public const string SartAgentAddress4 = "address4";
        public const string SartAgentTelephone = "telephone";
        public const string SartAgentMobile = "mobile";
        public const string SartAgentFax = "fax";
        public const string SartAgentEmail = "email";
        public const string SartAgentContact = "contact";
        public const string SartAgentInCharge = "incharge";
        /// <summary>
        /// remarks1 and remarks2 take the place of the single remarks column of amaster, iabentity,
        /// the entity block and staff, so code reading remarks from those tables finds no such
        /// column here.
        /// </summary>
        public const string SartAgentRemarks1 = "remarks1";
        public const string SartAgentRemarks2 = "remarks2";
        public const string SartAgentCurrency = "currency";
        public const string SartAgentMultiCurrency = "multicurrency";
        public const string SartAgentCreditPeriod = "creditperiod";
        public const string SartAgentCreditBase = "creditbase";
        public const string SartAgentCreditLimit = "creditlimit";
        public const string SartAgentDiscountRate = "discountrate";
        /// <summary>
        /// depositheld, customtype, customsubtype, bulkreserve and enterdate appear in no other
        /// block.
        /// </summary>
        public const string SartAgentDepositHeld = "depositheld";
        public const string SartAgentGroup1 = "group1";
        public const string SartAgentGroup2 = "group2";
        public const string SartAgentGroup3 = "group3";
        public const string SartAgentConsolidation = "consolidation";
        public const string SartAgentCustomType = "customtype";
        public const string SartAgentCustomSubType = "customsubtype";
        public const string SartAgentBulkReserve = "bulkreserve";
        public const string SartAgentEnterDate = "enterdate";
        public const string SartAgentLinkType = "linktype";
        /// <summary>
        /// sartlink also appears in sartbooking and sarthistory, where sartlock sits beside it.
        /// </summary>
        public const string SartAgentSartLink = "sartlink";
        public const string SartAgentLastUpdate = "lastupdate";
        public const string SartAgentLastUser = "lastuser";
        public const string SartAgentCheckCode = "checkcode";

        /// <summary>
        /// sartbooking and sarthistory hold the same column strings in the same order except
        /// issueby, which only sartbooking has, so copying a booking row into history must leave
        /// that column out.
        /// </summary>
        public const string SartBookingTable = "sartbooking";
        public const string SartBookingSerialId = "serialid";
        public const string SartBookingDeleted = "deleted";
        /// <summary>
        /// bookingno and revision appear in the booking, guest and item tables and their history
        /// counterparts, so rows of all six can be matched on that pair of columns.
        /// </summary>
        public const string SartBookingBookingNo = "bookingno";
        /// <summary>
        /// salescode is also a sartmatching column under the same string; salesname appears only in
        /// the booking and history headers.
        /// </summary>
        public const string SartBookingSalesCode = "salescode";
        public const string SartBookingSalesName = "salesname";
        public const string SartBookingRevision = "revision";
        public const string SartBookingCancelled = "cancelled";
        public const string SartBookingBookingDate = "bookingdate";
        public const string SartBookingBookingType = "bookingtype";
        public const string SartBookingProductList = "productlist";
        /// <summary>
        /// agentcode is the same string as agentcode in both insurance blocks; agentname and
        /// agentcname follow the plain-then-c pattern.
        /// </summary>
        public const string SartBookingAgentCode = "agentcode";
        public const string SartBookingAgentName = "agentname";
        public const string SartBookingAgentCName = "agentcname";
        public const string SartBookingAddress1 = "address1";
        public const string SartBookingAddress2 = "address2";
        public const string SartBookingAddress3 = "address3";
        public const string SartBookingAddress4 = "address4";
        public const string SartBookingTelephone = "telephone";
        public const string SartBookingFax = "fax";
        public const string SartBookingMobile = "mobile";
        public const string SartBookingContact = "contact";
        public const string SartBookingCurrency = "currency";
        public const string SartBookingRate = "rate";
        public const string SartBookingReference = "reference";
        /// <summary>
        /// arrflight, arrtime, depflight and deptime appear only in sartbooking and sarthistory.
        /// </summary>
        public const string SartBookingArrFlight = "arrflight";
        public const string SartBookingArrTime = "arrtime";
        public const string SartBookingDepFlight = "depflight";
        public const string SartBookingDepTime = "deptime";
        public const string SartBookingInvoiceDate = "invoicedate";
        /// <summary>
        /// adult, child and infant are three separate count columns, found only in the booking and
        /// history headers.
        /// </summary>
        public const string SartBookingAdult = "adult";
        public const string SartBookingChild = "child";
        public const string SartBookingInfant = "infant";
        /// <summary>
        /// hotelcode, hotelname and hotelcname follow the code, name, c-name pattern used elsewhere
        /// for accounts and staff.
        /// </summary>
        public const string SartBookingHotelCode = "hotelcode";
        public const string SartBookingHotelName = "hotelname";
        public const string SartBookingHotelCName = "hotelcname";
        /// <summary>
        /// indate and outdate are also columns of the two item tables under the same strings.
        /// </summary>
        public const string SartBookingInDate = "indate";
        public const string SartBookingOutDate = "outdate";
        /// <summary>
        /// remark2 has no remark1 beside it and is spelled remark, not remarks, so "remarks" + 2
        /// reaches sartagent's remarks2 but not this column.
        /// </summary>
        public const string SartBookingRemark2 = "remark2";
        /// <summary>
        /// fpriceadjust and priceadjust differ only by the leading f, the same split the item
        /// tables use for funitprice and unitprice.
        /// </summary>
        public const string SartBookingFPriceAdjust = "fpriceadjust";
        public const string SartBookingPriceAdjust = "priceadjust";
        /// <summary>
        /// invoicemsg, reservationmsg and receiptmsg are three separate text columns shared with
        /// sarthistory.
        /// </summary>
        public const string SartBookingInvoiceMsg = "invoicemsg";
        public const string SartBookingReservationMsg = "reservationmsg";
        public const string SartBookingReceiptMsg = "receiptmsg";
        /// <summary>
        /// issueby is the one booking column with no sarthistory counterpart.
        /// </summary>
        public const string SartBookingIssueBy = "issueby";
        /// <summary>
        /// invoiceprint and freeformat are shared with sarthistory under the same strings.
        /// </summary>
        public const string SartBookingInvoicePrint = "invoiceprint";
        public const string SartBookingFreeFormat = "freeformat";
        public const string SartBookingSartLink = "sartlink";
        /// <summary>
        /// sartlock appears only in sartbooking and sarthistory.
        /// </summary>
        public const string SartBookingSartLock = "sartlock";
        public const string SartBookingConfirmed = "confirmed";
        public const string SartBookingConfirmAt = "confirmat";
        public const string SartBookingConfirmBy = "confirmby";
        public const string SartBookingLastUpdate = "lastupdate";
        public const string SartBookingLastUser = "lastuser";
        public const string SartBookingCheckCode = "checkcode";

        /// <summary>
        /// sartbookingguest and sarthistoryguest name the same column strings, bookingno, revision,
        /// guestname, roomno and the confirm and common columns.
        /// </summary>
        public const string SartBookingGuestTable = "sartbookingguest";
        public const string SartBookingGuestSerialId = "serialid";
        public const string SartBookingGuestDeleted = "deleted";
        public const string SartBookingGuestBookingNo = "bookingno";
        public const string SartBookingGuestRevision = "revision";
        public const string SartBookingGuestGuestName = "guestname";
        public const string SartBookingGuestRoomNo = "roomno";
        public const string SartBookingGuestConfirmed = "confirmed";
        public const string SartBookingGuestConfirmAt = "confirmat";
        public const string SartBookingGuestConfirmBy = "confirmby";
        public const string SartBookingGuestLastUpdate = "lastupdate";
        public const string SartBookingGuestLastUser = "lastuser";
        public const string SartBookingGuestCheckCode = "checkcode";

        /// <summary>
        /// sartbookingitem and sarthistoryitem name the same column strings in the same order, so a
        /// row can be carried between them column for column.
        /// </summary>
        public const string SartBookingItemTable = "sartbookingitem";
        public const string SartBookingItemSerialId = "serialid";
        public const string SartBookingItemDeleted = "deleted";
        public const string SartBookingItemBookingNo = "bookingno";
        public const string SartBookingItemRevision = "revision";
        public const string SartBookingItemProductCode = "productcode";
        public const string SartBookingItemProductType = "producttype";
        public const string SartBookingItemProductCount = "productcount";
        /// <summary>
        /// dracctcode and cracctcode also appear in sartproduct and sarthistoryitem under the same
        /// strings; neither equals the plain acctcode used elsewhere.
        /// </summary>
        public const string SartBookingItemDrAcctCode = "dracctcode";
        public const string SartBookingItemCrAcctCode = "cracctcode";
        public const string SartBookingItemInDate = "indate";
        public const string SartBookingItemOutDate = "outdate";
        /// <summary>
        /// nights and quantity appear only in the two item tables.
        /// </summary>
        public const string SartBookingItemNights = "nights";
        public const string SartBookingItemQuantity = "quantity";
        public const string SartBookingItemDescription = "description";
        public const string SartBookingItemFromAgentCode = "fromagentcode";
        public const string SartBookingItemFromContact = "fromcontact";
        /// <summary>
        /// unitcost, adjustcost and totalcost come before funitprice, ftotalprice, unitprice and
        /// totalprice; each unit price column has a total column directly after it.
        /// </summary>
        public const string SartBookingItemUnitCost = "unitcost";
        public const string SartBookingItemAdjustCost = "adjustcost";
        public const string SartBookingItemTotalCost = "totalcost";
        public const string SartBookingItemFUnitPrice = "funitprice";
        public const string SartBookingItemFTotalPrice = "ftotalprice";
        public const string SartBookingItemUnitPrice = "unitprice";
        public const string SartBookingItemTotalPrice = "totalprice";
        /// <summary>
        /// allotment and notifydate appear only in the two item tables.
        /// </summary>
        public const string SartBookingItemAllotment = "allotment";
        public const string SartBookingItemNotifyDate = "notifydate";
        public const string SartBookingItemConfirmed = "confirmed";
        public const string SartBookingItemConfirmAt = "confirmat";
        public const string SartBookingItemConfirmBy = "confirmby";
        public const string SartBookingItemLastUpdate = "lastupdate";
        public const string SartBookingItemLastUser = "lastuser";
        public const string SartBookingItemCheckCode = "checkcode";

        /// <summary>
        /// sarthistory repeats sartbooking's strings in the same order, with issueby left out
        /// between receiptmsg and invoiceprint.
        /// </summary>
        public const string SartHistoryTable = "sarthistory";
        public const string SartHistorySerialId = "serialid";
        public const string SartHistoryDeleted = "deleted";
        public const string SartHistoryBookingNo = "bookingno";
        public const string SartHistorySalesCode = "salescode";
        public const string SartHistorySalesName = "salesname";
        public const string SartHistoryRevision = "revision";
        public const string SartHistoryCancelled = "cancelled";
        public const string SartHistoryBookingDate = "bookingdate";
        public const string SartHistoryBookingType = "bookingtype";
        public const string SartHistoryProductList = "productlist";
        public const string SartHistoryAgentCode = "agentcode";
        public const string SartHistoryAgentName = "agentname";
        public const string SartHistoryAgentCName = "agentcname";
        public const string SartHistoryAddress1 = "address1";
        public const string SartHistoryAddress2 = "address2";
        public const string SartHistoryAddress3 = "address3";
        public const string SartHistoryAddress4 = "address4";
        public const string SartHistoryTelephone = "telephone";
        public const string SartHistoryFax = "fax";
        public const string SartHistoryMobile = "mobile";
        public const string SartHistoryContact = "contact";
        public const string SartHistoryCurrency = "currency";
        public const string SartHistoryRate = "rate";
        public const string SartHistoryReference = "reference";
        public const string SartHistoryArrFlight = "arrflight";
        public const string SartHistoryArrTime = "arrtime";
        public const string SartHistoryDepFlight = "depflight";
        public const string SartHistoryDepTime = "deptime";
        public const string SartHistoryInvoiceDate = "invoicedate";
        public const string SartHistoryAdult = "adult";
        public const string SartHistoryChild = "child";
        public const string SartHistoryInfant = "infant";
        public const string SartHistoryHotelCode = "hotelcode";
        public const string SartHistoryHotelName = "hotelname";
        public const string SartHistoryHotelCName = "hotelcname";
        public const string SartHistoryInDate = "indate";
        public const string SartHistoryOutDate = "outdate";
        public const string SartHistoryRemark2 = "remark2";
        public const string SartHistoryFPriceAdjust = "fpriceadjust";
        public const string SartHistoryPriceAdjust = "priceadjust";
        public const string SartHistoryInvoiceMsg = "invoicemsg";
        public const string SartHistoryReservationMsg = "reservationmsg";
        public const string SartHistoryReceiptMsg = "receiptmsg";
        public const string SartHistoryInvoicePrint = "invoiceprint";
        public const string SartHistoryFreeFormat = "freeformat";
        public const string SartHistorySartLink = "sartlink";
        public const string SartHistorySartLock = "sartlock";
        public const string SartHistoryConfirmed = "confirmed";
        public const string SartHistoryConfirmAt = "confirmat";
        public const string SartHistoryConfirmBy = "confirmby";
        public const string SartHistoryLastUpdate = "lastupdate";
        public const string SartHistoryLastUser = "lastuser";
        public const string SartHistoryCheckCode = "checkcode";

        /// <summary>
        /// sarthistoryguest matches sartbookingguest string for string.
        /// </summary>
        public const string SartHistoryGuestTable = "sarthistoryguest";
        public const string SartHistoryGuestSerialId = "serialid";
        public const string SartHistoryGuestDeleted = "deleted";
        public const string SartHistoryGuestBookingNo = "bookingno";
        public const string SartHistoryGuestRevision = "revision";
        public const string SartHistoryGuestGuestName = "guestname";
        public const string SartHistoryGuestRoomNo = "roomno";
        public const string SartHistoryGuestConfirmed = "confirmed";
        public const string SartHistoryGuestConfirmAt = "confirmat";
        public const string SartHistoryGuestConfirmBy = "confirmby";
        public const string SartHistoryGuestLastUpdate = "lastupdate";
        public const string SartHistoryGuestLastUser = "lastuser";
        public const string SartHistoryGuestCheckCode = "checkcode";

        /// <summary>
        /// sarthistoryitem matches sartbookingitem string for string, including the dracctcode and
        /// cracctcode pair.
        /// </summary>
        public const string SartHistoryItemTable = "sarthistoryitem";
        public const string SartHistoryItemSerialId = "serialid";
        public const string SartHistoryItemDeleted = "deleted";
        public const string SartHistoryItemBookingNo = "bookingno";
        public const string SartHistoryItemRevision = "revision";
        public const string SartHistoryItemProductCode = "productcode";
        public const string SartHistoryItemProductType = "producttype";
        public const string SartHistoryItemProductCount = "productcount";
        public const string SartHistoryItemDrAcctCode = "dracctcode";
        public const string SartHistoryItemCrAcctCode = "cracctcode";
        public const string SartHistoryItemInDate = "indate";
        public const string SartHistoryItemOutDate = "outdate";
        public const string SartHistoryItemNights = "nights";
        public const string SartHistoryItemQuantity = "quantity";
        public const string SartHistoryItemDescription = "description";
        public const string SartHistoryItemFromAgentCode = "fromagentcode";
        public const string SartHistoryItemFromContact = "fromcontact";
        public const string SartHistoryItemUnitCost = "unitcost";
        public const string SartHistoryItemAdjustCost = "adjustcost";
        public const string SartHistoryItemTotalCost = "totalcost";
        public const string SartHistoryItemFUnitPrice = "funitprice";
        public const string SartHistoryItemFTotalPrice = "ftotalprice";
        public const string SartHistoryItemUnitPrice = "unitprice";
        public const string SartHistoryItemTotalPrice = "totalprice";
        public const string SartHistoryItemAllotment = "allotment";
        public const string SartHistoryItemNotifyDate = "notifydate";
        public const string SartHistoryItemConfirmed = "confirmed";
        public const string SartHistoryItemConfirmAt = "confirmat";
        public const string SartHistoryItemConfirmBy = "confirmby";
        public const string SartHistoryItemLastUpdate = "lastupdate";
        public const string SartHistoryItemLastUser = "lastuser";
        public const string SartHistoryItemCheckCode = "checkcode";

        /// <summary>
        /// sartproduct shares productcode, producttype, productcount, dracctcode and cracctcode
        /// with the two item tables; these differ from the prodcode and prodtype strings of the
        /// product and insurance blocks.
        /// </summary>
        public const string SartProductTable = "sartproduct";
        public const string SartProductSerialId = "serialid";
        public const string SartProductDeleted = "deleted";
        public const string SartProductCode = "productcode";
        public const string SartProductName = "productname";
        public const string SartProductCName = "productcname";
        public const string SartProductType = "producttype";
        public const string SartProductCount = "productcount";
        public const string SartProductDrAcctCode = "dracctcode";
        public const string SartProductCrAcctCode = "cracctcode";
        /// <summary>
        /// roomonly, roomplus, ticket and others appear in no other block.
        /// </summary>
        public const string SartProductRoomOnly = "roomonly";
        public const string SartProductRoomPlus = "roomplus";
        public const string SartProductTicket = "ticket";
        public const string SartProductOthers = "others";
        public const string SartProductLastUpdate = "lastupdate";
        public const string SartProductLastUser = "lastuser";
        public const string SartProductCheckCode = "checkcode";

        /// <summary>
        /// sartmatching names only salescode and mastercode besides the common columns.
        /// </summary>
        public const string SartMatchingTable = "sartmatching";
        public const string SartMatchingSerialId = "serialid";
        public const string SartMatchingDeleted = "deleted";
        public const string SartMatchingSalesCode = "salescode";
        public const string SartMatchingMasterCode = "mastercode";
        public const string SartMatchingLastUpdate = "lastupdate";
        public const string SartMatchingLastUser = "lastuser";
        public const string SartMatchingCheckCode = "checkcode";

        /// <summary>
        /// setup has the same three-column shape as config, with setupgroup, setupkey and
        /// setupvalue as its strings.
        /// </summary>
        public const string SetupTable = "setup";
        public const string SetupSerialId = "serialid";
        public const string SetupDeleted = "deleted";
        public const string SetupGroup = "setupgroup";
        public const string SetupKey = "setupkey";
        public const string SetupValue = "setupvalue";
        public const string SetupLastUpdate = "lastupdate";
        public const string SetupLastUser = "lastuser";
        public const string SetupCheckCode = "checkcode";

        /// <summary>
        /// staff names staffcode, staffname, staffcname, contact details without a contact column,
        /// and remarks.
        /// </summary>
        public const string StaffTable = "staff";
        public const string StaffSerialId = "serialid";
        public const string StaffDeleted = "deleted";
        public const string StaffCode = "staffcode";
        public const string StaffName = "staffname";
        public const string StaffCName = "staffcname";
        public const string StaffTelephone = "telephone";
        public const string StaffMobile = "mobile";
        public const string StaffFax = "fax";
        public const string StaffEmail = "email";
        public const string StaffRemarks = "remarks";
        public const string StaffLastUpdate = "lastupdate";
        public const string StaffLastUser = "lastuser";
        public const string StaffCheckCode = "checkcode";

        /// <summary>
        /// stocklist keys rows by trandate and branchcode and holds rawmaterial, workinprogress and
        /// finishedgoods, three columns found nowhere else here.
        /// </summary>
        public const string StockListTable = "stocklist";
        public const string StockListSerialId = "serialid";
        public const string StockListDeleted = "deleted";
        public const string StockListTranDate = "trandate";
        public const string StockListBranchCode = "branchcode";
        public const string StockListRawMaterial = "rawmaterial";
        public const string StockListWorkInProgress = "workinprogress";
        public const string StockListFinishedGoods = "finishedgoods";
        public const string StockListLastUpdate = "lastupdate";
        public const string StockListLastUser = "lastuser";
        public const string StockListCheckCode = "checkcode";

        /// <summary>
        /// system shares enname and chname with companylist and the four address columns with
        /// several blocks; contact, telephone, fax and email follow, in an order different from
        /// amaster's.
        /// </summary>
        public const string SystemTable = "system";
        public const string SystemSerialId = "serialid";
        public const string SystemDeleted = "deleted";
        public const string SystemAccountCode = "accountcode";
        public const string SystemEnName = "enname";
        public const string SystemChName = "chname";
        public const string SystemAddress1 = "address1";
        public const string SystemAddress2 = "address2";
        public const string SystemAddress3 = "address3";
        public const string SystemAddress4 = "address4";
        public const string SystemContact = "contact";
        public const string SystemTelephone = "telephone";
        public const string SystemFax = "fax";
        public const string SystemEmail = "email";
        /// <summary>
        /// variant and options appear in no other block.
        /// </summary>
        public const string SystemVariant = "variant";
        public const string SystemOptions = "options";
        /// <summary>
        /// maxuser, maxconnect, expire, verifycode and version appear only here; magiccode is
        /// shared with companylist.
        /// </summary>
        public const string SystemMaxUser = "maxuser";
        public const string SystemMaxConnect = "maxconnect";
        public const string SystemExpire = "expire";
        public const string SystemVerifyCode = "verifycode";
        public const string SystemMagicCode = "magiccode";
        public const string SystemVersion = "version";
        public const string SystemLastUpdate = "lastupdate";
        public const string SystemLastUser = "lastuser";
        public const string SystemCheckCode = "checkcode";

        /// <summary>
        /// systemlog names feature, prefix, user and reference; feature is shared with userright
        /// and prefix with companylist.
        /// </summary>
        public const string SystemLogTable = "systemlog";
        public const string SystemLogSerialId = "serialid";
        public const string SystemLogDeleted = "deleted";
        public const string SystemLogFeature = "feature";
        public const string SystemLogPrefix = "prefix";
        /// <summary>
        /// user is a reserved word in standard SQL, so a statement built with this column name may
        /// need the database's identifier quoting; it is also the value of UserTable.
        /// </summary>
        public const string SystemLogUser = "user";
        public const string SystemLogReference = "reference";
        public const string SystemLogLastUpdate = "lastupdate";
        public const string SystemLogLastUser = "lastuser";
        public const string SystemLogCheckCode = "checkcode";

        /// <summary>
        /// upgrade names no column beyond serialid, deleted, lastupdate, lastuser and checkcode.
        /// </summary>
        public const string UpgradeTable = "upgrade";
        public const string UpgradeSerialId = "serialid";
        public const string UpgradeDeleted = "deleted";
        public const string UpgradeLastUpdate = "lastupdate";
        public const string UpgradeLastUser = "lastuser";
        public const string UpgradeCheckCode = "checkcode";

        /// <summary>
        /// The table string user is a reserved word in standard SQL, so statements naming this
        /// table may need identifier quoting.
        /// </summary>
        public const string UserTable = "user";
        public const string UserSerialId = "serialid";
        public const string UserDeleted = "deleted";
        /// <summary>
        /// username is also the key-like column of userequivient and userright under the same
        /// string, so those tables hold an equally named column for a join.
        /// </summary>
        public const string UserName = "username";
        public const string UserPassword = "password";
        public const string UserFullName = "fullname";
        public const string UserEmail = "email";
        public const string UserType = "usertype";
        /// <summary>
        /// pfxfile, pfxdata, pfxpwd and pfximage are four separate columns sharing the pfx stem.
        /// </summary>
        public const string UserPfxFile = "pfxfile";
        public const string UserPfxData = "pfxdata";
        public const string UserPfxPwd = "pfxpwd";
        public const string UserPfxImage = "pfximage";
        /// <summary>
        /// extra01, extra02, boolean01, boolean02, string01 and string02 use two-digit suffixes, so
        /// "extra" + 1 gives extra1, which names nothing here.
        /// </summary>
        public const string UserExtra01 = "extra01";
        public const string UserExtra02 = "extra02";
        public const string UserBoolean01 = "boolean01";
        public const string UserBoolean02 = "boolean02";
        public const string UserString01 = "string01";
        public const string UserString02 = "string02";
        /// <summary>
        /// usergroup appears only in this block.
        /// </summary>
        public const string UserGroup = "usergroup";
        public const string UserLastUpdate = "lastupdate";
        public const string UserLastUser = "lastuser";
        public const string UserCheckCode = "checkcode";

        /// <summary>
        /// userequivient names username and a column whose string is equivient.
        /// </summary>
        public const string UserEquivientTable = "userequivient";
        public const string UserEquivientSerialId = "serialid";
        public const string UserEquivientDeleted = "deleted";
        public const string UserEquivientUserName = "username";
        /// <summary>
        /// The constant is UserEquivientValue, so its C# name and the column string equivient
        /// differ.
        /// </summary>
        public const string UserEquivientValue = "equivient";
        public const string UserEquivientLastUpdate = "lastupdate";
        public const string UserEquivientLastUser = "lastuser";
        public const string UserEquivientCheckCode = "checkcode";

        /// <summary>
        /// userright names username, folder and feature; feature is also a systemlog column under
        /// the same string.
        /// </summary>
        public const string UserRightTable = "userright";
        public const string UserRightSerialId = "serialid";
        public const string UserRightDeleted = "deleted";
        public const string UserRightUserName = "username";
        public const string UserRightFolder = "folder";
        public const string UserRightFeature = "feature";
        public const string UserRightLastUpdate = "lastupdate";
        public const string UserRightLastUser = "lastuser";
        public const string UserRightCheckCode = "checkcode";

        /// <summary>
        /// voucher holds a date as separate year, month and day columns and also has trandate.
        /// </summary>
        public const string VoucherTable = "voucher";
        public const string VoucherSerialId = "serialid";
        public const string VoucherDeleted = "deleted";
        /// <summary>
        /// year, month and day are reserved words in standard SQL, so statements naming these
        /// columns may need identifier quoting.
        /// </summary>
        public const string VoucherYear = "year";
        public const string VoucherMonth = "month";
        public const string VoucherDay = "day";
        /// <summary>
        /// VoucherType and VoucherNo drop the repeated table word; their strings vouchertype and
        /// voucherno match those of ahistory and the other voucher-keyed blocks.
        /// </summary>
        public const string VoucherType = "vouchertype";
        public const string VoucherNo = "voucherno";
        public const string VoucherBranchCode = "branchcode";
        public const string VoucherTranDate = "trandate";
        public const string VoucherLinkType = "linktype";
        public const string VoucherConfirmed = "confirmed";
        public const string VoucherConfirmAt = "confirmat";
        public const string VoucherConfirmBy = "confirmby";
        public const string VoucherCreateAt = "createat";
        public const string VoucherCreateBy = "createby";
        public const string VoucherLastUpdate = "lastupdate";
        public const string VoucherLastUser = "lastuser";
        public const string VoucherCheckCode = "checkcode";

        /// <summary>
        /// The person block names personcode, personname and personcname; PersonCode, PersonName
        /// and PersonCName follow the short naming of BranchCode and StaffCode.
        /// </summary>
        public const string PersonTable = "alrevikperson";
        public const string PersonSerialId = "serialid";
        public const string PersonDeleted = "deleted";
        public const string PersonCode = "personcode";
        public const string PersonName = "personname";
        public const string PersonCName = "personcname";
        public const string PersonLastUpdate = "lastupdate";
        public const string PersonLastUser = "lastuser";
        public const string PersonCheckCode = "checkcode";
    }

}
#endregion
