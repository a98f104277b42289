/*
 * Holds the CREATE TABLE scripts for PrintRecord, PrintRecordDetail and No, and Init runs them so
 * these three tables come back empty. Init first drops all three tables and then creates them
 * again, all as one list passed to ProviderFactory.baseProvider.ExecuteTransaction.
 * ProviderFactory calls Init right after it creates a new database file.
 */
using System;
using System.Collections.Generic;

namespace DataProvider
{ 
   public class InitProvider
   {
      /// <summary>
      /// PrintRecord is the header table. Id is a 32-character text key. Money columns are DECIMAL
      /// and mostly default to 0. Stat defaults to 'INIT', and CreateTime and LastUpdate default to
      /// the local time of insertion. Columns such as IsPrinted, PrintCount and SettledTotal are
      /// declared with no type, so SQLite stores whatever value is given without type conversion.
      /// PrintTime defaults to '0000-00-00', which SQLiteHelper.Open reads as text. Many text
      /// columns are NOT NULL with no default, so an insert must supply them, or it fails.
      /// </summary>
      protected static string sql_clear_PrintRecord = @"
-- Table: PrintRecord

-- DROP TABLE PrintRecord;

CREATE TABLE PrintRecord (
    Id                      CHAR(32) PRIMARY KEY ASC
                                     UNIQUE
                                     NOT NULL,
    [Type]                  INTEGER  DEFAULT (0) 
                                     NOT NULL,
    [IsPrinted]                     DEFAULT (0) 
                                     NOT NULL,
    [IsPrinting]                    DEFAULT (0) 
                                     NOT NULL,
    CreateLabel             CHAR(50) NOT NULL,
    [CreateTime]                     DEFAULT (datetime('now', 'localtime') ) 
                                     NOT NULL,
    [PrintCount]                     DEFAULT (0) 
                                     NOT NULL,
    [PrintTime]             DATETIME DEFAULT ('0000-00-00') 
                                     NOT NULL,
    PrintUser               CHAR(50) NOT NULL,
    PrintUserId             CHAR(32),
    PrintMachine            CHAR(32) NOT NULL,
    CustomerId              CHAR(32) NOT NULL,
    CustomerName            CHAR(50),
    CustomerTell            char(50) DEFAULT (' ') 
                                     NOT NULL,
    CustomerNeed            CHAR(50) NOT NULL,
    CustomerEvaluater       CHAR(50) NOT NULL,
    CustomerAddress         CHAR(50) NOT NULL,
    CustomerCredit          DECIMAL  NOT NULL,
    Total                   DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    DefaultTax              DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    Freight                 DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    TaxTotal                DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    DiscountTotal           DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    DeliveryPayment         DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    [SettledTotal]                   DEFAULT (0) 
                                     NOT NULL,
    TotalDishonorAmt        DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    TotalReceiptAmt         DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    TurnOverTotal           DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    TotalInsuranceRate      DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    TotalInsurance          DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionType          CHAR(30) NOT NULL,
    CommissionRate          DECIMAL,
    CommissionCheckout      DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionPayment       DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionPlus          DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionMinus         DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionBadDebtees    DECIMAL,
    CommissionDebts         DECIMAL,
    CommissionTotal         DECIMAL  DEFAULT (0) 
                                     NOT NULL,
    CommissionEvaluator     CHAR(50) NOT NULL,
    DeliveryDate            CHAR(50) NOT NULL,
    OrderDate               CHAR(50) NOT NULL,
    SettledStatus           CHAR(30) NOT NULL,
    PayableDeferredDays     INTEGER  DEFAULT (0) 
                                     NOT NULL,
    PayableDate             VARCHAR  NOT NULL,
    OwnCompanyAccount       CHAR(50) NOT NULL,
    OwnCompanyAddr          CHAR(50) NOT NULL,
    OwnCompanyName          char(50) NOT NULL,
    OwnCompanyTell          CHAR(50) NOT NULL,
    OwnCompanyLegalMan      CHAR(50) NOT NULL,
    OwnCompanyTellFax       CHAR(50) NOT NULL,
    OwnCompanyRegisterMoney CHAR(50) NOT NULL,
    OwnCompanyBank          CHAR(50) NOT NULL,
    OwnCompanyBankAccount   CHAR(50) NOT NULL,
    Remark                  CHAR(50) NOT NULL,
    Stat                    CHAR(20) DEFAULT ('INIT') 
                                     NOT NULL,
    LastUpdate              DATETIME DEFAULT (datetime('now', 'localtime') ) 
                                     NOT NULL 
);";

      /// <summary>
      /// PrintRecordDetail holds the lines of a PrintRecord. MasterId references PrintRecord.Id
      /// with ON DELETE CASCADE. Deleting a header therefore deletes its lines, but only when
      /// foreign keys are enforced, which SQLiteHelper turns on in its connection string.
      /// InvoiceNo, SendDate, Stat and LastUpdate have no declared type. Like the header, the table
      /// mixes defaulted DECIMAL amounts with NOT NULL text columns that have no default.
      /// </summary>
      protected static string sql_clear_PrintRecordDetail = @"
-- Table: PrintRecordDetail

-- DROP TABLE PrintRecordDetail;

CREATE TABLE PrintRecordDetail (
    Id                  CHAR(32) PRIMARY KEY ASC
                                 UNIQUE
                                 NOT NULL,
    [CreateTime]                 DEFAULT (datetime('now', 'localtime') ) 
                                 NOT NULL,
    MasterId            CHAR(32) NOT NULL,
    [Type]              INTEGER  DEFAULT (0) 
                                 NOT NULL,
    [InvoiceNo]                  DEFAULT (0) 
                                 NOT NULL,
    InvoiceType         CHAR(50) NOT NULL,
    InvoiceDate         CHAR(50) NOT NULL,
    GoodsId             CHAR(32) NOT NULL,
    GoodsName           CHAR(50) NOT NULL,
    GoodsNo             CHAR(50) NOT NULL,
    GoodsUnit           CHAR(20) NOT NULL,
    GoodsPrice          DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    GoodsRealPrice      DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    GoodsQty            INTEGER  DEFAULT (0) 
                                 NOT NULL,
    Total               DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    RealTotal           DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    DefaultTax          DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    TaxTotal            DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    DiscountTotal       DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    DeliveryPayment     DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    TurnOverTotal       DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    InsuranceRate       DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    InsuranceTotal      DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    CommissionRate      DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    CommissionTotal     DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    Remark              CHAR(50) NOT NULL,
    Documents           CHAR(50) NOT NULL,
    Sender              CHAR(50) NOT NULL,
    [SendDate]                   DEFAULT (datetime('now', 'localtime') ) 
                                 NOT NULL,
    SettleStatus        CHAR(30) NOT NULL,
    UserId              CHAR(50) NOT NULL,
    UserName            CHAR(30) NOT NULL,
    SettleToTaxTotal    DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    SettledDiscountData DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    SettleDate          CHAR(50) NOT NULL,
    InvoiceHasRead      INTEGER  DEFAULT (0) 
                                 NOT NULL,
    TotalReceiptAmt     DECIMAL  DEFAULT (0) 
                                 NOT NULL,
    ReceiptCategory     CHAR(30) NOT NULL,
    ReceiptNo           CHAR(30) NOT NULL,
    ReceiptRemark       CHAR(50) NOT NULL,
    ReceiptDate         CHAR(50) NOT NULL,
    [Stat]                       DEFAULT ('INIT') 
                                 NOT NULL,
    [LastUpdate]                 DEFAULT (datetime('now', 'localtime') ) 
                                 NOT NULL,
    FOREIGN KEY (
        MasterId
    )
    REFERENCES PrintRecord (Id) ON DELETE CASCADE
);";
      /// <summary>
      /// The No table keys one row per Type value and holds an integer No starting at 0. Stat and
      /// LastUpdate default the same way as in the other tables.
      /// </summary>
      protected static string sql_clear_No = @"
-- Table: No

-- DROP TABLE No;

CREATE TABLE No (
    [Type]       CHAR PRIMARY KEY ASC
                      UNIQUE
                      NOT NULL,
    [No]         INTEGER  DEFAULT (0) 
                          NOT NULL,
    [Stat]       CHAR(20) DEFAULT ('INIT') 
                          NOT NULL,
    [LastUpdate]          DEFAULT (datetime('now', 'localtime') ) 
                          NOT NULL
);";
      /// <summary>
      /// Drops and creates PrintRecordDetail, PrintRecord and No in one transaction, so their rows
      /// are cleared.
      /// Always reports success.
      /// </summary>
      public static bool Init()
      {
         // Drops run before creates, and the child table is dropped before PrintRecord. With
         // foreign keys enforced, dropping a parent table deletes its rows first, and that
         // deletion is checked against any child table still present. PrintRecord is created
         // before PrintRecordDetail, which references it. The count that ExecuteTransaction
         // returns is not used.
         ProviderFactory.baseProvider.ExecuteTransaction(new List<string> {
            "DROP TABLE IF EXISTS PrintRecordDetail", "DROP TABLE IF EXISTS PrintRecord", "DROP TABLE IF EXISTS No",
            sql_clear_PrintRecord, sql_clear_PrintRecordDetail, sql_clear_No });
         return true;
      }
   }
}
