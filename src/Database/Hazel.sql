-- The till's database, as created for a new install: the tables and views that the program's SQL
-- reads and writes, typed as the code reads them, and the rows a first start needs.
-- Columns that clsData.UpdateHazelSQLTables adds are already here, so the program works before and
-- after that upgrade; its ALTER ... ADD statements then fail and are logged, as on any rerun.
-- The views hold the definitions the upgrade gives them, so its ALTER VIEW statements find them.
-- Plain T-SQL, one statement per batch.

CREATE TABLE [dbo].[Options] (
    [IsDefault] nvarchar(1) NULL DEFAULT '1',
    [Company_Name] nvarchar(100) NULL DEFAULT '',
    [Slogan] nvarchar(255) NULL DEFAULT '',
    [Location] nvarchar(100) NULL DEFAULT '',
    [Address1] nvarchar(255) NULL DEFAULT '',
    [Address2] nvarchar(255) NULL DEFAULT '',
    [Address3] nvarchar(255) NULL DEFAULT '',
    [Telephone_Numbers] nvarchar(100) NULL DEFAULT '',
    [VAT_Number] nvarchar(50) NULL DEFAULT '',
    [VAT] nvarchar(5) NULL DEFAULT '1',
    [VATRate] nvarchar(10) NULL DEFAULT '16',
    [InvoiceFooter1] nvarchar(255) NULL DEFAULT '',
    [ReportFooter] nvarchar(255) NULL DEFAULT '',
    [AutoLogOffPOSScreen] nvarchar(5) NULL DEFAULT '0',
    [Allow_Ind_Disc] nvarchar(5) NULL DEFAULT '1',
    [Disp_Logo_Report] nvarchar(5) NULL DEFAULT '1',
    [DisplayDescriptionInPOS] nvarchar(5) NULL DEFAULT '0',
    [DefaultPrintOutput] nvarchar(50) NULL DEFAULT 'Default',
    [DefaultPrinterName] nvarchar(160) NULL DEFAULT '',
    [CaptainOrderPrinterName] varchar(80) NULL DEFAULT '',
    [KitchenOrderPrinterName] varchar(160) NULL DEFAULT '',
    [SMTPServer] varchar(80) NULL DEFAULT '',
    [SMTPPort] nvarchar(10) NULL DEFAULT '587',
    [SMTPAddressName] varchar(80) NULL DEFAULT '',
    [SMTPEmailAddress] varchar(80) NULL DEFAULT '',
    [SMTPDefaultRecipientName] nvarchar(100) NULL DEFAULT '',
    [SMTPDefaultRecipientEmail] nvarchar(255) NULL DEFAULT '',
    [SMTPOptions] nvarchar(255) NULL DEFAULT '',
    [SMTPSignature] nvarchar(255) NULL DEFAULT '',
    [ToCC] nvarchar(255) NULL DEFAULT '',
    [Pic] image NULL,
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[SystemValues] (
    [ID] int NOT NULL,
    [KeyName] nvarchar(100) NOT NULL,
    [KeyValue] varchar(max) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[exk] (
    [User Name] nvarchar(50) NOT NULL PRIMARY KEY,
    [Password] nvarchar(100) NULL DEFAULT '',
    [User Level] nvarchar(30) NULL DEFAULT '',
    [FullNames] nvarchar(100) NULL DEFAULT '',
    [IDNumber] nvarchar(30) NULL DEFAULT '',
    [Address] nvarchar(255) NULL DEFAULT '',
    [Email] nvarchar(100) NULL DEFAULT '',
    [MobileNo] nvarchar(30) NULL DEFAULT '',
    [DateTime] nvarchar(30) NULL DEFAULT '',
    [DateCreated] nvarchar(30) NULL DEFAULT '',
    [TimeIn] nvarchar(30) NULL DEFAULT '',
    [UpdatedBy] nvarchar(100) NULL DEFAULT '',
    [CreatedBy] nvarchar(50) NULL DEFAULT '',
    [LoggedIn] nvarchar(1) NULL DEFAULT '0',
    [Locked] nvarchar(1) NULL DEFAULT '0',
    [Add] nvarchar(1) NULL DEFAULT '0',
    [Delete] nvarchar(1) NULL DEFAULT '0',
    [Edit] nvarchar(1) NULL DEFAULT '0',
    [Inventory] nvarchar(1) NULL DEFAULT '0',
    [Reports] nvarchar(1) NULL DEFAULT '0',
    [Logs] nvarchar(1) NULL DEFAULT '0',
    [Users] nvarchar(1) NULL DEFAULT '0',
    [CanChangePwd] nvarchar(1) NULL DEFAULT '0',
    [MustChangePwd] nvarchar(1) NULL DEFAULT '0',
    [Accounts] nvarchar(1) NULL DEFAULT '0',
    [Void] nvarchar(1) NULL DEFAULT '0',
    [Backup] nvarchar(1) NULL DEFAULT '0',
    [Restore] nvarchar(1) NULL DEFAULT '0',
    [Customers] nvarchar(1) NULL DEFAULT '0',
    [POS] nvarchar(1) NULL DEFAULT '0',
    [SystemAdmin] nvarchar(1) NULL DEFAULT '0',
    [Orders] nvarchar(1) NULL DEFAULT '0',
    [WebAccess] nvarchar(1) NULL DEFAULT '0',
    [RolNotify] nvarchar(1) NULL DEFAULT '0',
    [CanCloseBill] nvarchar(1) NULL DEFAULT '0',
    [Discount] varchar(1) NULL DEFAULT '0',
    [Rooms] nvarchar(1) NULL DEFAULT '0',
    [AccessCode] nvarchar(50) NULL DEFAULT '',
    [CategoriesAssigned] nvarchar(max) NULL DEFAULT '',
    [Pic] image NULL,
    [MSRCOde] varchar(max) NOT NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Category] (
    [CategoryID] varchar(60) NOT NULL,
    [CategoryName] varchar(60) NULL DEFAULT '',
    [Hide] nvarchar(1) NULL DEFAULT '0',
    [ListStyle] nvarchar(20) NULL DEFAULT '',
    [PicSize] int NOT NULL DEFAULT 0,
    [Pic] image NULL,
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Product] (
    [ProductID] nvarchar(50) NOT NULL PRIMARY KEY,
    [Name] nvarchar(100) NULL DEFAULT '',
    [Description] nvarchar(255) NULL DEFAULT '',
    [AKA] nvarchar(255) NULL DEFAULT '',
    [Dosage] nvarchar(50) NULL DEFAULT '',
    [Treatment] nvarchar(50) NULL DEFAULT '',
    [CategoryID] nvarchar(60) NULL DEFAULT '',
    [Brand] nvarchar(50) NULL DEFAULT '',
    [SupplierID] nvarchar(50) NULL DEFAULT '',
    [Quantify] nvarchar(1) NULL DEFAULT '1',
    [Quantity] decimal(18,2) NULL DEFAULT 0,
    [StoreQuantity] nvarchar(20) NULL DEFAULT '0',
    [UnitPrice] decimal(18,2) NULL DEFAULT 0,
    [SellingPrice] decimal(18,2) NULL DEFAULT 0,
    [FandFSellingPrice] nvarchar(12) NULL DEFAULT '',
    [DiscountedUnitPrice] decimal(18,4) NULL DEFAULT 0,
    [WholeSalePrice] decimal(18,2) NULL DEFAULT 0,
    [QuantityBought] decimal(18,2) NULL DEFAULT 0,
    [ReorderPt] decimal(18,2) NULL DEFAULT 0,
    [Expires] nvarchar(1) NULL DEFAULT '0',
    [ManfDate] nvarchar(30) NULL DEFAULT '',
    [ExpiryDate] nvarchar(30) NULL DEFAULT '',
    [EntryDate] datetime NULL DEFAULT GETDATE(),
    [VAT] bit NULL DEFAULT 0,
    [ServiceCharge] bit NULL DEFAULT 0,
    [TrainingLevy] bit NULL DEFAULT 0,
    [UserName] nvarchar(50) NULL DEFAULT '',
    [Hide] nvarchar(1) NULL DEFAULT '0',
    [Barcode] nvarchar(60) NOT NULL DEFAULT '',
    [HazelBarcode] nvarchar(30) NULL DEFAULT '',
    [MasterProductID] nvarchar(60) NOT NULL DEFAULT '',
    [MasterQtyToReduce] nvarchar(60) NOT NULL DEFAULT '1',
    [KitchenOrder] int NULL DEFAULT 0,
    [Commission] nvarchar(10) NOT NULL DEFAULT '0',
    [Specify] nvarchar(1) NULL DEFAULT '0',
    [Location] nvarchar(30) NULL DEFAULT '',
    [PicSize] int NULL DEFAULT 0,
    [Pic] image NULL,
    [MSRCOde] varchar(max) NOT NULL DEFAULT '',
    [StockSheetQty] varchar(20) NOT NULL DEFAULT '',
    [StockSheetUserName] varchar(20) NOT NULL DEFAULT '',
    [StockSheetDate] varchar(20) NOT NULL DEFAULT '',
    [StockSheetDiff] varchar(20) NOT NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(20) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Customers] (
    [CustomerID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerName] nvarchar(100) NULL DEFAULT '',
    [FirstName] varchar(60) NULL DEFAULT '',
    [CustomerAddress] nvarchar(255) NULL DEFAULT '',
    [Mobile] nvarchar(30) NULL DEFAULT '',
    [BranchDetails] nvarchar(150) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Suppliers] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SName] nvarchar(150) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Invoice] (
    [InvoiceNo] int NOT NULL PRIMARY KEY,
    [Amount] nvarchar(50) NULL DEFAULT '0',
    [Discount] nvarchar(50) NULL DEFAULT '0',
    [Payments] decimal(18,2) NULL DEFAULT 0,
    [Balance] decimal(18,2) NULL DEFAULT 0,
    [TotalBillBeforeDiscount] nvarchar(30) NULL DEFAULT '',
    [InvoiceDate] nvarchar(30) NULL DEFAULT '',
    [BusinessDate] nvarchar(30) NULL DEFAULT '',
    [CustomerID] nvarchar(50) NULL DEFAULT '',
    [CustomerName] nvarchar(100) NULL DEFAULT '',
    [CustomerAddress] nvarchar(255) NULL DEFAULT '',
    [Paid] nvarchar(1) NULL DEFAULT '0',
    [IsComplete] nvarchar(1) NULL DEFAULT '0',
    [Delivered] nvarchar(1) NULL DEFAULT '0',
    [WholeSale] nvarchar(1) NULL DEFAULT '0',
    [PaymentMode] nvarchar(50) NULL DEFAULT '',
    [PaymentReference] nvarchar(50) NULL DEFAULT '',
    [TableNumber] nvarchar(20) NULL DEFAULT '',
    [Section] nvarchar(12) NULL DEFAULT '',
    [PriceMode] nvarchar(12) NULL DEFAULT 'Normal',
    [UserName] nvarchar(50) NULL DEFAULT '',
    [CurrentUser] nvarchar(50) NULL DEFAULT '',
    [ComputerName] nvarchar(60) NULL DEFAULT '',
    [BranchName] nvarchar(60) NULL DEFAULT '',
    [Comments] nvarchar(60) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[SIDetails] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNo] int NOT NULL,
    [ProductId] nvarchar(50) NULL DEFAULT '',
    [QtySold] decimal(18,2) NULL DEFAULT 0,
    [TAmount] decimal(18,2) NULL DEFAULT 0,
    [VATAmount] decimal(18,2) NULL DEFAULT 0,
    [SChargeAmount] decimal(18,2) NULL DEFAULT 0,
    [TrainingLevy] decimal(18,2) NULL DEFAULT 0,
    [UnitPrice] nvarchar(20) NULL DEFAULT '',
    [TransactionDate] nvarchar(30) NULL DEFAULT '',
    [TransactionTime] nvarchar(30) NULL DEFAULT '',
    [BusinessDate] nvarchar(30) NULL DEFAULT '',
    [ShiftDate] nvarchar(20) NULL DEFAULT '',
    [TimeOfOrder] nvarchar(30) NULL DEFAULT '',
    [Category] nvarchar(60) NULL DEFAULT '',
    [Void] bit NULL DEFAULT 0,
    [VoidReason] nvarchar(255) NULL DEFAULT '',
    [Specification] varchar(50) NOT NULL DEFAULT '',
    [CurrentUser] nvarchar(50) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[SIVoidDetails] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNo] int NOT NULL,
    [ProductID] nvarchar(50) NULL DEFAULT '',
    [SellingPrice] decimal(18,2) NULL DEFAULT 0,
    [VoidReason] nvarchar(255) NULL DEFAULT '',
    [VoidedBy] nvarchar(50) NULL DEFAULT '',
    [ApprovedBy] nvarchar(60) NULL DEFAULT '',
    [TransactionTime] nvarchar(30) NULL DEFAULT '',
    [ShiftDate] nvarchar(20) NULL DEFAULT '',
    [Specification] varchar(50) NOT NULL DEFAULT '',
    [ComputerName] nvarchar(60) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[SIDetailsPaymentBreakdown] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNo] int NOT NULL,
    [PaymentMode] nvarchar(150) NOT NULL DEFAULT '',
    [Amount] money NOT NULL DEFAULT 0,
    [TransactionDate] datetime NOT NULL DEFAULT GETDATE(),
    [TransactionTime] datetime NOT NULL DEFAULT GETDATE(),
    [UserName] nvarchar(150) NOT NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Inventory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductID] nvarchar(50) NULL DEFAULT '',
    [QtySold] decimal(18,2) NULL DEFAULT 0,
    [QtyReceived] decimal(18,2) NULL DEFAULT 0,
    [UnitPrice] decimal(18,4) NULL DEFAULT 0,
    [DiscountedUnitPrice] decimal(18,4) NULL DEFAULT 0,
    [PercentageDiscount] decimal(18,2) NULL DEFAULT 0,
    [VAT] nvarchar(20) NULL DEFAULT '0',
    [Supplier] varchar(150) NULL DEFAULT '',
    [InvoiceNo] nvarchar(40) NULL DEFAULT '',
    [TransactionDate] datetime NULL DEFAULT GETDATE(),
    [UserName] nvarchar(50) NULL DEFAULT '',
    [ComputerName] varchar(60) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[InventoryHistory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductID] nvarchar(50) NULL DEFAULT '',
    [QtySold] decimal(18,2) NULL DEFAULT 0,
    [QtyReceived] decimal(18,2) NULL DEFAULT 0,
    [UnitPrice] decimal(18,4) NULL DEFAULT 0,
    [Supplier] varchar(150) NULL DEFAULT '',
    [InvoiceNo] nvarchar(40) NULL DEFAULT '',
    [TransactionDate] datetime NULL DEFAULT GETDATE(),
    [UserName] nvarchar(50) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[ExpenseCategory] (
    [CategoryId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CategoryName] nvarchar(60) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(10) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Expenses] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExDate] nvarchar(30) NULL DEFAULT '',
    [ShiftDate] varchar(150) NOT NULL DEFAULT '',
    [Person] nvarchar(100) NULL DEFAULT '',
    [Description] nvarchar(255) NULL DEFAULT '',
    [Category] nvarchar(60) NULL DEFAULT '',
    [CategoryCode] nvarchar(30) NULL DEFAULT '',
    [Authorizer] nvarchar(50) NULL DEFAULT '',
    [Recipient] nvarchar(100) NULL DEFAULT '',
    [Amount] nvarchar(30) NULL DEFAULT '0',
    [VATPAID] nvarchar(30) NULL DEFAULT '0',
    [VATAmount] nvarchar(30) NULL DEFAULT '0',
    [Cashier] nvarchar(50) NULL DEFAULT '',
    [PaymentType] nvarchar(30) NULL DEFAULT '',
    [ChequeNumber] nvarchar(30) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Audit] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type] nvarchar(5) NULL DEFAULT '',
    [TableName] nvarchar(50) NULL DEFAULT '',
    [PK] nvarchar(50) NULL DEFAULT '',
    [FieldName] nvarchar(50) NULL DEFAULT '',
    [OldValue] nvarchar(255) NULL DEFAULT '',
    [NewValue] nvarchar(255) NULL DEFAULT '',
    [UpdateDate] datetime NULL DEFAULT GETDATE(),
    [UserName] nvarchar(50) NULL DEFAULT '',
    [Information] nvarchar(255) NULL DEFAULT '',
    [ComputerName] nvarchar(60) NULL DEFAULT '',
    [RemoteHostName] nvarchar(60) NULL DEFAULT '',
    [MACAddress] nvarchar(32) NULL DEFAULT '',
    [IPAddress] nvarchar(32) NULL DEFAULT '',
    [CorporateName] nvarchar(100) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[Email] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ToMail] nvarchar(1000) NULL DEFAULT '',
    [ToName] nvarchar(100) NULL DEFAULT '',
    [ToCC] nvarchar(255) NULL DEFAULT '',
    [ToBcc] nvarchar(100) NULL DEFAULT '',
    [Subject] nvarchar(255) NULL DEFAULT '',
    [Body] nvarchar(max) NOT NULL DEFAULT '',
    [Attachments] nvarchar(1000) NULL DEFAULT '',
    [Mode] nvarchar(100) NOT NULL DEFAULT '',
    [Status] nvarchar(100) NULL,
    [DateSent] datetime NOT NULL DEFAULT GETDATE(),
    [FromMail] nvarchar(100) NOT NULL DEFAULT '',
    [Comments] nvarchar(100) NOT NULL DEFAULT '',
    [UserName] nvarchar(50) NOT NULL DEFAULT '',
    [Attachment1] nvarchar(650) NULL DEFAULT '',
    [Attachment2] nvarchar(650) NULL DEFAULT '',
    [Attachment3] nvarchar(650) NULL DEFAULT '',
    [Attachment4] nvarchar(650) NULL DEFAULT '',
    [Attachment5] nvarchar(650) NULL DEFAULT '',
    [Attachment6] nvarchar(650) NULL DEFAULT '',
    [Attachment7] nvarchar(650) NULL DEFAULT '',
    [Attachment8] nvarchar(650) NULL DEFAULT '',
    [Attachment9] nvarchar(650) NULL DEFAULT '',
    [Attachment10] nvarchar(650) NULL DEFAULT '',
    [SyncDirection] nvarchar(20) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[PrintOptions] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ComputerName] nvarchar(60) NULL DEFAULT '',
    [POSPrinter] nvarchar(120) NULL DEFAULT '',
    [CaptainOrderPrinter] nvarchar(120) NULL DEFAULT '',
    [KitchenPrinter] nvarchar(120) NULL DEFAULT '',
    [ETRPrinter] nvarchar(70) NULL DEFAULT '',
    [DateOfEntry] nvarchar(30) NULL DEFAULT '',
    [UserName] nvarchar(70) NULL DEFAULT '',
    [ClientID] nvarchar(30) NULL DEFAULT '',
    [SyncDirection] nvarchar(6) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[BusinessDate] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ShiftDate] nvarchar(30) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[ProfitAndLossLog] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNo] nvarchar(50) NULL DEFAULT '',
    [ProductID] nvarchar(50) NULL DEFAULT '',
    [BuyingPrice] nvarchar(50) NULL DEFAULT '',
    [SellingPrice] nvarchar(50) NULL DEFAULT '',
    [Qty] nvarchar(50) NULL DEFAULT '',
    [ItemProfit] nvarchar(50) NULL DEFAULT '',
    [TotalProfit] nvarchar(50) NULL DEFAULT '',
    [TransactionDate] nvarchar(50) NULL DEFAULT '',
    [ShiftDate] nvarchar(12) NULL DEFAULT '',
    [PaymentMode] nvarchar(25) NULL DEFAULT 'CASH',
    [UserName] nvarchar(70) NULL DEFAULT '',
    [DateOfEntry] datetime NULL DEFAULT GETDATE(),
    [Comments] nvarchar(50) NULL DEFAULT ''
)
GO

CREATE TABLE [dbo].[HappyHour] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Active] nvarchar(5) NULL DEFAULT 'YES',
    [QuantityOnOffer] nvarchar(12) NULL DEFAULT '1',
    [StartDate] nvarchar(12) NULL DEFAULT '',
    [EndDate] nvarchar(12) NULL DEFAULT '',
    [ClientID] nvarchar(60) NULL DEFAULT ''
)
GO

CREATE VIEW [dbo].[PQuery] AS SELECT TOP 100 PERCENT Product.ProductId, Product.Description, Product.CategoryId, CAST(Quantity AS decimal(18)) + CAST(StoreQuantity AS decimal(18)) Quantity, Product.UnitPrice, Product.SellingPrice, Product.Quantity*Product.SellingPrice AS ExpectedSales, Product.Quantity*Product.UnitPrice AS CostOfGoods, Product.Quantify, Product.Hide FROM Product ORDER BY CategoryID, ProductId, Description
GO

CREATE VIEW [dbo].[SIDetailsReportView] AS SELECT TOP 100 PERCENT CONVERT(nvarchar(15), CAST(TransactionDate AS datetime), 111) TransactionDate, Invoice.PaymentMode, Invoice.InvoiceNo, Invoice.UserName, Product.KitchenOrder, SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (SELECT CASE SIDetails.QtySold WHEN NULL THEN '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold END), SIDetails.TAmount, SellingPrice = (SELECT CASE SIDetails.QtySold WHEN NULL THEN '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold END), SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, SIDetails.Category, SIDetails.TimeOfOrder, SIDetails.Specification, SIDetails.ShiftDate, SIDetails.UnitPrice FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo ORDER BY SIDetails.TimeOfOrder ASC, SIDetails.ProductId
GO

CREATE VIEW [dbo].[SIDetailsView] AS SELECT TOP 100 PERCENT Invoice.IsComplete, Invoice.InvoiceNo, Invoice.UserName, Product.KitchenOrder, SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (SELECT CASE SIDetails.QtySold WHEN NULL THEN '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold END), SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, SIDetails.Category, Invoice.InvoiceDate, SIDetails.Specification, SIDetails.ShiftDate FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo ORDER BY SIDetails.ProductId
GO

CREATE VIEW [dbo].[ProfitAndLossView] AS SELECT ProfitAndLossLog.ProductId AS ProductId, Description = (SELECT CASE WHEN Product.Description IS NULL THEN ProfitAndLossLog.ProductId ELSE Product.Description END), ProfitAndLossLog.BuyingPrice, ProfitAndLossLog.Qty, TotalProfit TAmount, ProfitAndLossLog.SellingPrice SellPrice, ItemProfit, TotalProfit, TransactionDate, ShiftDate, PaymentMode FROM Product RIGHT OUTER JOIN ProfitAndLossLog ON Product.ProductId = ProfitAndLossLog.ProductId
GO

CREATE VIEW [dbo].[SalesRep] AS SELECT Invoice.InvoiceDate, Invoice.InvoiceNo, SIDetails.ProductId, SIDetails.Specification, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (SELECT CASE SIDetails.QtySold WHEN NULL THEN '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold END), SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, Invoice.UserName FROM (Product RIGHT JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo
GO

CREATE VIEW [dbo].[SalesDetailsView] AS SELECT TOP (100) PERCENT SIDetails.ProductId, Product.Description, Product.CategoryId, SIDetails.QtySold, Invoice.InvoiceDate, Invoice.UserName, SIDetails.TimeOfOrder, SIDetails.ShiftDate, CONVERT(VARCHAR(10), InvoiceDate, 110) AS FormattedDate FROM Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo ORDER BY Invoice.InvoiceDate
GO

CREATE VIEW [dbo].[SalesListDetailsView] AS SELECT TOP 100 PERCENT Invoice.InvoiceNo AS ID, Invoice.Paid, Invoice.Amount, Invoice.IsComplete, Invoice.InvoiceNo, Invoice.UserName, SIDetails.ShiftDate, CONVERT(VARCHAR(10), Invoice.InvoiceDate, 110) AS FormattedDate, COUNT(SIDetails.ProductId) ItemsOrdered FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo GROUP BY Invoice.InvoiceNo, Invoice.InvoiceDate, Invoice.Paid, Invoice.IsComplete, Invoice.Amount, Invoice.UserName, SIDetails.ShiftDate ORDER BY Invoice.InvoiceNo DESC
GO

INSERT INTO [dbo].[Options] ([IsDefault], [Company_Name], [Slogan], [Location], [Address1], [Address2], [Address3], [Telephone_Numbers], [VAT_Number], [VAT], [VATRate], [InvoiceFooter1], [ReportFooter], [AutoLogOffPOSScreen], [Allow_Ind_Disc], [Disp_Logo_Report], [DisplayDescriptionInPOS], [DefaultPrintOutput], [DefaultPrinterName], [CaptainOrderPrinterName], [KitchenOrderPrinterName], [ClientID], [Pic]) VALUES ('1', 'Hazel Bar', 'Good food, good company', 'Town Centre', '1 Main Street', 'Town Centre', '', '000 000 000', '', '1', '16', 'Thank you for your visit', 'Thank you. Please come again.', '0', '1', '1', '0', 'Default', 'PDF', 'PDF', 'PDF', '', 0x89504E470D0A1A0A0000000D4948445200000001000000010802000000907753DE0000000C4944415478DA63F8FFFF3F0005FE02FE331295140000000049454E44AE426082)
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (1, 'VATRate', '16')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (2, 'ConfirmOnEvryPrint', '0')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (3, 'AllowNegativeInventory', '1')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (4, 'DiscountRequiresAuthorisation', '1')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (5, 'PrintCopies', '1')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (6, 'PrintCaptainOrder', '0')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (7, 'MaxDiscount', '0')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (8, 'EmailUserRoles', '0')
GO

INSERT INTO [dbo].[SystemValues] ([ID], [KeyName], [KeyValue]) VALUES (9, 'SharedSeverFolder', 'C:\Haze\SharedFiles\')
GO

INSERT INTO [dbo].[exk] ([User Name], [Password], [User Level], [FullNames], [AccessCode], [DateCreated], [CreatedBy], [UpdatedBy], [LoggedIn], [Locked], [Add], [Delete], [Edit], [Inventory], [Reports], [Logs], [Users], [CanChangePwd], [MustChangePwd], [Accounts], [Void], [Backup], [Restore], [Customers], [POS], [SystemAdmin], [Orders], [WebAccess], [RolNotify], [CanCloseBill], [Discount], [Rooms], [CategoriesAssigned]) VALUES ('admin', 'admin', 'ADMIN', 'Administrator', '1234', '', 'admin', 'admin', '0', '0', '1', '1', '1', '1', '1', '1', '1', '1', '0', '1', '1', '1', '1', '1', '1', '1', '1', '1', '0', '1', '1', '1', '')
GO
