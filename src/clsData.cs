/*
 * Gives a Windows Forms program its SQL Server access, email sending, schema upgrade, form
 * theming, number formatting and file logging. Every database call opens its own short-lived
 * connection from the connection string it is given, and the class keeps no fields, so calls share
 * no state besides the database and the temp-folder log file. The query helpers either return a
 * DataTable (FillDataTable throws on failure) or a status string (ExcecuteQuery never throws and
 * returns "Success" or a fixed error text), and most catch blocks report through WriteLog.
 * UpdateHazelSQLTables depends on that non-throwing behaviour: it fires a long ordered list of DDL
 * and data fixes, and any statement that fails is only logged while the rest still run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Amali.Core;
using Amali.DataServer;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Text;

namespace Hazel
{
    /// <summary>
    /// Has no instance state, so the many methods that construct a fresh clsData get exactly the
    /// same behaviour as calling the method on the current instance.
    /// </summary>
    class clsData
    {
        /// <summary>
        /// Returns the whole text of the file, first trying FileName as given (a relative name
        /// resolves against the current directory) and then the same name appended to the temp
        /// folder path, which ends in a separator. A read failure on the fallback path is logged
        /// and yields "", so callers cannot tell a missing file from an empty one.
        /// </summary>
        private string GetPrinterSettings(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                    return File.ReadAllText(FileName);
                else
                    return File.ReadAllText(Path.GetTempPath() + FileName);
            }
            catch (Exception Ex)
            {
                WriteLog(" Error reading file " + FileName + "; Exception  : " + Ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Runs SQL as written and returns every row in a new DataTable. Unlike ExcecuteQuery,
        /// nothing is caught here: a bad connection string, SQL error or timeout (default 30
        /// seconds) propagates to the caller. The using declaration disposes the connection when
        /// the method exits, including when Fill throws before the explicit Close is reached.
        /// </summary>
        public DataTable FillDataTable(string SQL, string ConnectionString)
        {
            using SqlConnection objConn = new SqlConnection(ConnectionString);

            // Opening first keeps the connection open across Fill; an adapter given a closed
            // connection would open and close it by itself, so the result is the same either way.
            objConn.Open();

            SqlCommand objCommand = new SqlCommand(SQL, objConn);

            SqlDataAdapter objDataAdapter = new SqlDataAdapter(objCommand);

            DataTable objDataTable = new DataTable();

            // Fill creates the columns from the result schema even when no rows come back, so
            // callers can safely test Rows.Count for 0 rather than checking for missing columns.
            objDataAdapter.Fill(objDataTable);

            objConn.Close();

            return objDataTable;
        }

        /// <summary>
        /// Parameterised form of the query above: values travel as SqlParameter objects rather than
        /// being spliced into the SQL text. A SqlParameter can belong to only one command's
        /// collection, so callers must build new parameter objects for every call, as all callers
        /// in this class do.
        /// </summary>
        public DataTable FillDataTable(string SQL, string ConnectionString, params SqlParameter[] Parameters)
        {
            using SqlConnection objConn = new SqlConnection(ConnectionString);

            objConn.Open();

            SqlCommand objCommand = new SqlCommand(SQL, objConn);

            // With no parameters passed the params array is empty and AddRange adds nothing, so
            // the command then behaves exactly like the plain overload.
            objCommand.Parameters.AddRange(Parameters);

            SqlDataAdapter objDataAdapter = new SqlDataAdapter(objCommand);

            DataTable objDataTable = new DataTable();

            objDataAdapter.Fill(objDataTable);

            objConn.Close();

            return objDataTable;
        }

        /// <summary>
        /// Executes a non-query statement and reports the outcome as text: "Success" or one fixed
        /// error message, never an exception. The real error and the SQL are written only to the
        /// log, so callers must compare against the literal "Success" to detect failure.
        /// </summary>
        public string ExcecuteQuery(string SQLQuery, bool IsOracle, string UserName, string ConnectionString)
        {
            try
            {
                using SqlConnection objConn = new SqlConnection(ConnectionString);

                objConn.Open();

                // 180 seconds replaces the 30-second default, giving whole-table ALTER and UPDATE
                // statements time to finish before the client gives up.
                SqlCommand objCommand = new SqlCommand(SQLQuery, objConn)
                {
                    CommandTimeout = 180
                };

                // The affected-row count is discarded, so an UPDATE that matches no rows still
                // reports "Success".
                objCommand.ExecuteNonQuery();

                objConn.Close();

                // Forces a full garbage collection after each successful statement; it has no
                // effect on the returned status.
                GC.Collect();

                return "Success";

            }
            catch (Exception Ex)
            {
                // Both the exception text and the full SQL are logged, because the returned string
                // carries neither.
                WriteLog(" ExcecuteQuery Error " + Ex.Message);
                WriteLog(" ExcecuteQuery SQL : " + SQLQuery);

                return "An error occurred while executing the query. Please try again or contact the Administrator.";
            }
        }

        /// <summary>
        /// Parameterised variant with the same 180-second timeout and the same "Success" /
        /// fixed-message contract; unlike the other two overloads it does not force a garbage
        /// collection.
        /// </summary>
        public string ExcecuteQuery(string SQLQuery, string ConnectionString, params SqlParameter[] Parameters)
        {
            try
            {
                using SqlConnection objConn = new SqlConnection(ConnectionString);

                objConn.Open();

                SqlCommand objCommand = new SqlCommand(SQLQuery, objConn)
                {
                    CommandTimeout = 180
                };

                objCommand.Parameters.AddRange(Parameters);

                objCommand.ExecuteNonQuery();

                objConn.Close();

                return "Success";
            }
            catch (Exception Ex)
            {
                WriteLog(" ExcecuteQuery Error " + Ex.Message);
                WriteLog(" ExcecuteQuery SQL : " + SQLQuery);

                return "An error occurred while executing the query. Please try again or contact the Administrator.";
            }
        }

        /// <summary>
        /// Builds and sends an HTML notification where every SMTP setting (server, port, sender
        /// address and display name, footer, company name) is read from the options table through
        /// GetSystemValue, one query per value. Nothing is returned; any failure, including a bad
        /// address, missing attachment or unreachable server, is logged and the email is silently
        /// not sent.
        /// </summary>
        public void SendNotificationEmail(string EmailTo, string Subject, string EmailBody, string[] Attachments, string ConnectionString )
        {
            try
            {
                // Created before the empty check so that the early return below leaves an unused
                // message object, while every other path fills it in.
                MailMessage myMsg = new MailMessage();

                // The null-conditional makes this true only for an empty string; a null EmailTo
                // yields null, which is not equal to 0, so it goes on, throws at IndexOf, and ends
                // in the catch block's log entry.
                if (EmailTo?.Length == 0)
                {
                    return;
                }

                // IndexOf > 0 requires a semicolon after the first character, so a list starting
                // with ';' takes the single-address branch and the whole string is handed to
                // MailAddress.
                if (EmailTo.IndexOf(';') > 0)
                {
                    string[] Arr = EmailTo.Split(';');

                    int Count = 0;

                    foreach (string Em in Arr)
                    {
                        // Only exactly-empty pieces are skipped; a piece of spaces passes this
                        // test, trims to "" and makes MailAddress throw, which aborts the whole
                        // send.
                        if (Em != "")
                        {
                            // Count tracks only non-empty pieces, so the first real address
                            // becomes the sole To recipient even when the list starts with empty
                            // pieces.
                            Count++;

                            if (Count == 1)
                            {
                                myMsg.To.Add(new System.Net.Mail.MailAddress(Em.Trim()));
                            }
                            else
                                myMsg.CC.Add(new System.Net.Mail.MailAddress(Em.Trim()));
                        }
                    }
                }
                else
                {
                    // The single address is not trimmed, unlike the list entries above.
                    myMsg.To.Add(new System.Net.Mail.MailAddress(EmailTo));
                }

                string myBody = EmailBody;

                myMsg.Subject = Subject;

                // The body is always extended with a rule, the footer and the company name; when
                // an option is missing GetSystemValue returns "", so only the separators are
                // added.
                myBody = myBody + "<br /><hr>";

                myBody = myBody + "<br />" + GetSystemValue("ReportFooter", ConnectionString);
                myBody = myBody + "<br /><hr>" + GetSystemValue("Company_Name", ConnectionString);

                myMsg.Body = myBody;

                myMsg.IsBodyHtml = true;

                // The display name and the From address come from two separate option columns; an
                // empty address makes MailAddress throw and the email is not sent.
                string ShowName = GetSystemValue("SMTPAddressName", ConnectionString);

                myMsg.From = new System.Net.Mail.MailAddress(GetSystemValue("SMTPEmailAddress", ConnectionString), ShowName);

                // SSL is always enabled on this path, so the configured server must accept secure
                // connections on the configured port.
                SmtpClient smtp = new SmtpClient
                {
                    Host = GetSystemValue("SMTPServer", ConnectionString),
                    EnableSsl = true
                };

                // The login user is the same option value used as the From address above.
                NetworkCredential basicCredential = new NetworkCredential
                {
                    UserName = GetSystemValue("SMTPEmailAddress", ConnectionString),
                    Password = "SMTP_PASSWORD_PLACEHOLDER"
                };

                // Order matters: setting UseDefaultCredentials replaces the Credentials property,
                // so assigning Credentials on the next line is what leaves the basic credential in
                // effect; swapping the two lines would authenticate with the current Windows
                // identity instead.
                smtp.UseDefaultCredentials = true;

                smtp.Credentials = basicCredential;

                // int.Parse throws when the port option is missing ("" from GetSystemValue) or not
                // numeric, which lands in the catch block, so no email is sent.
                smtp.Port = int.Parse(GetSystemValue("SMTPPort", ConnectionString));

                // A null array means no attachments; each path is opened as a file, and a missing
                // file throws and stops the whole send.
                if (Attachments != null)
                {
                    foreach (string att in Attachments)
                    {
                        myMsg.Attachments.Add(new Attachment(att));
                    }
                }

                // Send is synchronous, so the caller waits for the SMTP conversation to finish or
                // time out.
                smtp.Send(myMsg);

            }
            catch (Exception ex)
            {
                WriteLog(" An error occurred while sending an email Notification.\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Sends an HTML email using SMTP settings supplied by the caller, and also copies in every
        /// DIRECTOR user listed in the exk table. It returns "Success" or the raw exception
        /// message, so callers must compare against "Success" rather than test for an empty string.
        /// </summary>
        public string SendEmail(string ToEmail, string ToCc, string ToBcc, string BusinessName, string FromEmail, string Password, string Subject, string Body, string[] Attachments, bool enableSSL, string Host, Int32 Port, bool IsBodyHtml, string MACAddress, string iPAddress, string ConString)
        {
            try
            {
                // The sender's display name is BusinessName after a fixed word substitution, and
                // BusinessName is also appended to the body after a rule.
                MailMessage myMsg = new MailMessage
                {
                    Subject = Subject,
                    Body = Body + "<br><hr>" + BusinessName,
                    IsBodyHtml = true,
                    From = new System.Net.Mail.MailAddress(FromEmail, BusinessName.Replace("Sender", "Chess"))
                };

                if (ToEmail.IndexOf(';') > 0)
                {
                    string[] Arr = ToEmail.Split(';');

                    foreach (string Em in Arr)
                    {
                        if (Em?.Length != 0)
                        {
                            myMsg.To.Add(new MailAddress(Em));
                        }
                    }
                }
                else
                {
                    myMsg.To.Add(new MailAddress(ToEmail));
                }

                // For a null ToCc, null is not equal to 0, so the block is entered and IndexOf
                // throws; the outer catch then returns the exception message without sending.
                // Callers therefore pass "" when there is no CC.
                if (ToCc?.Length != 0)
                {

                    if (ToCc.IndexOf(';') > 0)
                    {
                        string[] Arrcc = ToCc.Split(';');

                        foreach (string Em in Arrcc)
                        {
                            if (Em?.Length != 0)
                            {
                                myMsg.CC.Add(new MailAddress(Em));
                            }
                        }
                    }
                    else
                    {
                        myMsg.CC.Add(new MailAddress(ToCc));
                    }
                }

                // The BCC value is used as one address and is never split on semicolons; a null
                // BCC throws the same way as a null CC.
                if (ToBcc?.Length != 0)
                {
                    myMsg.Bcc.Add(new MailAddress(ToBcc));
                }

                // Reads the directors through the referenced DataServer class rather than this
                // class's FillDataTable; a failure here reaches the outer catch, so no email is
                // sent at all.
                DataServer ds = new DataServer();

                DataTable dt = ds.FillDataTable("select Email, [User Name] from exk with(nolock) where [User Level] ='DIRECTOR'", ConString);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr2 in dt.Rows)
                    {
                        // Directors with an empty Email are skipped; the others are added to CC
                        // with their user name as display name, in addition to any CC addresses
                        // given by the caller.
                        if (dr2["Email"].ToString() != "")
                            myMsg.CC.Add(new MailAddress(dr2["Email"].ToString().Trim(), dr2["User Name"].ToString().Trim()));
                    }
                }

                // Attachment failures are contained here so that the email still goes out; an
                // error midway keeps the attachments already added and drops the rest, and a null
                // Attachments array throws at once and sends with none.
                try
                {
                    foreach (string att in Attachments)
                    {
                        if (att?.Length != 0)
                        {
                            myMsg.Attachments.Add(new Attachment(att));
                        }
                    }
                }
                catch (Exception Ex2)
                {
                    WriteLog(" Exception in attachments..." + Ex2.Message);
                }


                // Every SMTP setting comes from the arguments, so whether SSL is used is up to the
                // caller.
                SmtpClient smtp = new SmtpClient
                {
                    Host = Host,
                    EnableSsl = enableSSL
                };

                NetworkCredential basicCredential = new NetworkCredential
                {
                    UserName = FromEmail,
                    Password = Password
                };

                // Same ordering rule as in SendNotificationEmail: Credentials must be assigned
                // after UseDefaultCredentials, or the basic credential is replaced.
                smtp.UseDefaultCredentials = true;

                smtp.Credentials = basicCredential;

                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                smtp.Port = Port;

                smtp.Send(myMsg);

                return "Success";

            }
            catch (Exception Ex)
            {
                // Returns the exception text itself, which callers can show or log, instead of the
                // fixed message used by ExcecuteQuery.
                return (Ex.Message);
            }
        }

        /// <summary>
        /// Reads one column from the options table by placing Option into the SELECT as a column
        /// name, for example Option "SMTPPort" gives "select SMTPPort as Value from options". Only
        /// the first row counts and its value is trimmed; no rows, a NULL value or any error (such
        /// as a column that does not exist) all give "".
        /// </summary>
        private string GetSystemValue(string Option, string ConnectionString)
        {
            try
            {
                DataTable dt = FillDataTable(("select " + Option + " as Value from options"), ConnectionString);

                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Value"].ToString().Trim();
                }
                else
                    return "";

            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Same contract as the other non-query overloads, but it logs the full SQL before running
        /// it, so every call writes at least one log line. UpdateHazelSQLTables uses this overload
        /// for all but one of its statements, so each upgrade run leaves a trace of every statement
        /// in the log.
        /// </summary>
        public string ExcecuteQuery(string SQLQuery, string ConnectionString)
        {
            try
            {
                WriteLog(" Debug Only : ExcecuteQuery SQL : " + SQLQuery);

                using SqlConnection objConn = new SqlConnection(ConnectionString);

                objConn.Open();

                SqlCommand objCommand = new SqlCommand(SQLQuery, objConn)
                {
                    CommandTimeout = 180
                };

                objCommand.ExecuteNonQuery();

                objConn.Close();

                GC.Collect();

                return "Success";

            }
            catch (Exception Ex)
            {
                WriteLog(" Execute Query Error " + Ex.Message);
                WriteLog(" Execute Query SQL : " + SQLQuery);

                return "An error occurred while executing the query. Please try again or contact the Administrator.";
            }
        }

        /// <summary>
        /// Returns all Product columns for one ProductID through a parameter, so the ID is never
        /// spliced into the SQL. A null ID is sent as "" and matches only an empty ProductID. On
        /// error it logs and returns null, so callers must check for null before reading Rows.
        /// </summary>
        public DataTable GetItemDetailsFromProductIDDT(string ProductID, string ConString)
        {
            try
            {
                clsData objData = new clsData();

                string SQL = "select * from Product with(nolock) where ProductID = @ProductID";

                return (objData.FillDataTable(SQL, ConString, new SqlParameter("@ProductID", ProductID ?? "")));
            }
            catch (Exception Ex)
            {
                WriteLog(" ... " + Ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Brings the connected database up to the schema this program expects by running a fixed,
        /// ordered list of statements. Each statement goes through ExcecuteQuery, which logs
        /// failures and never throws, so statements that fail because a column, table, view or
        /// procedure already exists (or is already gone) are simply skipped on later runs. The
        /// order matters: constraints and indexes are dropped before column types change, tables
        /// get columns before updates fill them, and base views are created before views that read
        /// them. At the end it shows a completion message and writes "0" to the UpdateTables
        /// registry value.
        /// </summary>
        public void UpdateHazelSQLTables(string ConString, string HazelUserName, string BackgroundColour, string wsdl, string ButtonColour)
        {
            clsData objData = new clsData();

            // Read first so the rate can be spliced into the VAT recalculation further down; if
            // the key is missing, GetSystemOption inserts it with "16" and returns "16".
            string vat = objData.GetSystemOption("VATRate", ConString, "16", HazelUserName);
            // A failure here, such as the trigger not existing, is only logged and the sequence
            // carries on.
            objData.ExcecuteQuery("drop trigger tr_invoice", ConString);

            // Guarded by a sys.columns lookup, so this add runs only when the column is absent;
            // most of the following ALTERs instead rely on failing harmlessly when the column
            // already exists.
            string SQLEmail = "IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'SyncDirection' AND Object_ID = Object_ID(N'Email'))" + "\r\n" +
           "BEGIN" + "\r\n" +
           "    -- Column does not exist" + "\r\n" +
           "	  Alter table Email add  SyncDirection nvarchar(20)  default('')" + "\r\n" +
           "END";

            objData.ExcecuteQuery(SQLEmail, ConString);

            // The insert runs only when the key is missing, and its ID is Max(ID)+1 computed
            // inside the statement; on an empty SystemValues table Max returns NULL, so the ID
            // would be NULL. This is the one call using the four-argument overload, which does not
            // log the SQL first.
            objData.ExcecuteQuery("BEGIN IF NOT EXISTS(SELECT top 1 * from SystemValues where KeyName = 'SharedSeverFolder') BEGIN INSERT INTO SystemValues(ID, KeyName, KeyValue) VALUES((Select Max(ID) + 1 FROM SystemValues), 'SharedSeverFolder', 'C:\\Haze\\SharedFiles\\') END END", false, "", ConString);
            
            // RemoteHostName, MACAddress, IPAddress and CorporateName on Audit are each added more
            // than once below with sizes 30 or 32; whichever add runs first on a database lacking
            // the column fixes its size, and the later ones fail and are logged.
            objData.ExcecuteQuery("alter table Audit add RemoteHostName nvarchar(32) default('')", ConString);

            objData.ExcecuteQuery("alter table customers add BranchDetails nvarchar(150) default('')", ConString);

            objData.ExcecuteQuery("alter table Suppliers Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery("alter table expenses Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery("alter table inventory Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery("alter table invoice Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery("alter table sidetails Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery("alter table Category add ClientID nvarchar(30) default ''", ConString);

            objData.ExcecuteQuery("alter table Category Add  SyncDirection nvarchar(6) Default('')", ConString);

            objData.ExcecuteQuery(" Alter Table Audit Add RemoteHostName nvarchar(30) default('')", ConString);

            objData.ExcecuteQuery("Alter Table Audit Add MACAddress nvarchar(30) default('')", ConString);

            objData.ExcecuteQuery("Alter Table Audit Add IPAddress nvarchar(30) default('')", ConString);

            objData.ExcecuteQuery("Alter Table Audit Add CorporateName nvarchar(30) default('')", ConString);

            // Keeps only the lowest CategoryId for each CategoryName and deletes the rest.
            // Example: rows (1, Rent), (4, Rent), (2, Fuel) give minimums 1 and 2, so only row 4
            // is deleted.
            objData.ExcecuteQuery("delete from ExpenseCategory where CategoryId not in (SELECT CategoryId FROM ExpenseCategory WHERE CategoryId IN(SELECT DISTINCT MIN(CategoryId) FROM ExpenseCategory GROUP BY CategoryName))", ConString);

            // Adds the column and, in the same batch, marks rows with a NULL or empty
            // SyncDirection as 'UP'.
            objData.ExcecuteQuery("Alter table ExpenseCategory add SyncDirection nvarchar(10) default ('');Update ExpenseCategory set SyncDirection  = 'UP'" +
                                  "where SyncDirection = '' or SyncDirection is null ;", ConString);

            objData.ExcecuteQuery("Alter table Audit add MACAddress nvarchar(32) default('')", ConString);

            objData.ExcecuteQuery("Alter table Audit add IPAddress nvarchar(32) default('')", ConString);

            objData.ExcecuteQuery("Alter table Audit add CorporateName nvarchar(32) default('')", ConString);

            // Adds an image column to the user table exk; like most ALTERs here, it fails and is
            // logged once the column exists.
            objData.ExcecuteQuery("alter table exk add Pic image", ConString);

            // These ClientID adds run before the CREATE TABLE statements for PrintOptions and
            // DisplayLayoutOptions further down; on a database without those tables they fail, and
            // the tables are then created without a ClientID column.
            objData.ExcecuteQuery("alter table PrintOptions add ClientID nvarchar(30) default ''", ConString);

            objData.ExcecuteQuery("alter table DisplayLayoutOptions add ClientID nvarchar(30) default ''", ConString);

            // The primary key and the index on invoiceno are dropped first because SQL Server
            // refuses to change the type of a column that a constraint or index depends on; both
            // are put back once the column is changed, which keeps it NOT NULL for the key.
            objData.ExcecuteQuery("alter table invoice drop constraint PK_Invoice", ConString);

            objData.ExcecuteQuery("DROP INDEX idxInvoiceNo ON invoice", ConString);

            objData.ExcecuteQuery("alter table invoice alter column invoiceno nvarchar(50) NOT NULL", ConString);

            // If invoiceno holds duplicate values, adding the key fails and is only logged, and
            // invoice is left without this primary key.
            objData.ExcecuteQuery("alter table invoice add constraint PK_Invoice primary key (invoiceno)", ConString);

            objData.ExcecuteQuery("CREATE INDEX idxInvoiceNo ON invoice (invoiceno)", ConString);

            // The ten attachment columns are added one by one so that each can fail or succeed on
            // its own; WriteEmailsToDatabase inserts into all ten, so it needs them to exist.
            objData.ExcecuteQuery("alter table email add Attachment1 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment2 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment3 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment4 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment5 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment6 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment7 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment8 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment9 nvarchar(650) default('')", ConString);

            objData.ExcecuteQuery("alter table email add Attachment10 nvarchar(650) default('')", ConString);

            // CREATE TABLE fails once the table exists, so a later change to this definition would
            // not reach databases that already have the table.
            objData.ExcecuteQuery("CREATE TABLE [dbo].[InventoryMasterLink]" +
               "([ID] [int] IDENTITY(1,1) NOT NULL," +
               "[ProductID] [nvarchar](255) DEFAULT ('')," +
               "[MasterProductID] [nvarchar](255) DEFAULT ('')," +
               "[QuantityToReduce] [nvarchar](10) DEFAULT ('0')," +
               "[LastUsed] [nvarchar](255) NULL," +
               "[UserName] [nvarchar](255) NULL," +
               "[DateCreated] [datetime] Default GetDate()," +
               "[ClientID] [nvarchar](60) Default(''))", ConString);


            // Rewrites ShiftDate as style-111 text (yyyy/mm/dd) taken from TransactionDate
            // wherever ShiftDate is not a valid date. If any TransactionDate cannot be cast to
            // datetime, the whole UPDATE errors and changes nothing.
            objData.ExcecuteQuery("Update SIDetails set shiftdate  = (CONVERT(nvarchar(30), CAST(TransactionDate AS datetime), 111))  where  ISDATE(SHIFTDATE) = 0", ConString);

            // A second pass from TransactionTime covers rows still invalid after the first, for
            // example where TransactionDate was NULL so the first pass wrote NULL, and
            // ISDATE(NULL) is 0.
            objData.ExcecuteQuery("Update SIDetails set shiftdate  = (CONVERT(nvarchar(30), CAST(TransactionTime AS datetime), 111))  where  ISDATE(SHIFTDATE) = 0", ConString);

            // Reorders TimeOut values that SQL Server does not read as dates, based on character
            // positions: characters 7-10 come first, characters 4-5 become a month name,
            // characters 1-2 come last, then the rest of the text after the first ten characters.
            // So "DD/MM/YYYY hh:mm" becomes "YYYY/Mon/DD hh:mm", and an unknown month code maps to
            // 'Jan'. On a database without Attendance this fails, and the next statement creates
            // the table.
            objData.ExcecuteQuery("Update attendance set timeout = right((left(timeout, 10)),4) + '/' +  (Select Case  left(right((left(timeout, 10)),7),2) when '01' then 'Jan'" +
                                                "when '02' then 'Feb'when '03' then 'March'when '04' then 'April'when '05' then 'May'" +
                                                "when '06' then 'Jun'when '07' then 'Jul'when '08' then 'Aug'when '09' then 'Sept'when '10' then 'Oct'" +
                                                "when '11' then 'Nov'when '12' then 'Dec'Else 'Jan' end)  + '/' +  left(timeout,2)  +" +
                                                " Replace(TimeOut,(left(timeout, 10)),' ')  where isdate(timeout) = 0 and timeout <> ''", ConString);

            objData.ExcecuteQuery("CREATE TABLE [dbo].[Attendance]" +
                "([ID] [int] IDENTITY(1,1) NOT NULL," +
                "    [UserID] [nvarchar](60) Default '' NOT NULL," +
                "[ShiftDate] [datetime] Default GetDate() NOT NULL," +
                "    [TimeIn] [nvarchar](50) Default '' NOT NULL," +
                "[TimeOut] [nvarchar](50) Default '' NOT NULL," +
                "    [ComputerName] [nvarchar](50) Default '' NOT NULL," +
                "[Verified] [nvarchar](1) Default '' NOT NULL," +
                "    [VerifiedBy] [nvarchar](60) Default '' NOT NULL," +
                "[EmailSent] [nvarchar](1) Default '0' NOT NULL ) ON [PRIMARY]", ConString);

            // The table is created without ClientID; that column is added by a later ALTER in this
            // sequence.
            objData.ExcecuteQuery("CREATE TABLE [ClientDiscountMapping]([ID] [int] IDENTITY(1,1) NOT NULL,[CustomerID] [nvarchar](50) Default '', [ProductID] [nvarchar](50) Default '', " +
                " [SellingPrice] [nvarchar](50) Default '',   [DateOfEntry] [DateTime] Default GetDate(), [Comments] [nvarchar](50) Default '',   [SalesPerson] [nvarchar](50) NULL,  [UserName] [nvarchar](70) NULL," +
                "[ExpiryDate] [nvarchar](20) Default '', [UsageCount] [nvarchar](50) Default '0') ON [PRIMARY]", ConString);


            // The same definition is issued again further down; whichever runs second fails
            // because the table exists, and is logged.
            objData.ExcecuteQuery("CREATE TABLE [SIDetailsPaymentBreakdown](" +
                                   " [InvoiceNo] [int] NOT NULL, [PaymentMode] [nvarchar](150) NOT NULL Default '', " +
                                   " [Amount] [money] NOT NULL,  [TransactionDate] [datetime] NOT NULL default getdate(), " +
                                   "   [TransactionTime] [datetime] NOT NULL default getdate(), " +
                                   "   [UserName] [nvarchar](150) NOT NULL Default '', [ID] [int] IDENTITY(1,1) NOT NULL " +
                                   "    CONSTRAINT [PK_DetailsPaymentBreakdown] PRIMARY KEY CLUSTERED ([ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) " +
                                   " ON [PRIMARY]) ON [PRIMARY]", ConString);
            
            objData.ExcecuteQuery("CREATE TABLE [ProfitAndLossLog]([ID] [int] IDENTITY(1,1) NOT NULL,[InvoiceNo] [nvarchar](50) Default '', [ProductID] [nvarchar](50) Default '', " +
                                  "[BuyingPrice] [nvarchar](50) Default '',[SellingPrice] [nvarchar](50) Default '',Qty [nvarchar](50) Default '',ItemProfit [nvarchar](50) default '',TotalProfit [nvarchar](50) default '',TransactionDate [nvarchar](50) default '',[UserName] [nvarchar](70) default '',[DateOfEntry] [DateTime] Default GetDate(),PaymentMode [nvarchar](25) Default 'CASH',Comments [nvarchar](50) Default '') ON [PRIMARY]", ConString);

            // Runs right after the CREATE above, so a newly created ProfitAndLossLog gets
            // ShiftDate in the same run.
            objData.ExcecuteQuery("alter table ProfitAndLossLog add ShiftDate nvarchar(12) default ''", ConString);
            
            // New QuantityOnOffer values default to '', so the next update, which only catches
            // NULLs, leaves empty values as they are.
            objData.ExcecuteQuery("Alter table HappyHour add QuantityOnOffer nvarchar(12) default ''", ConString);

            objData.ExcecuteQuery("Update HappyHour set QuantityOnOffer  = '1' where QuantityOnOffer is null", ConString);

            // Normalises Active: NULL, '' and 'y' become 'YES' and '0' becomes 'NO'; any other
            // value is left unchanged.
            objData.ExcecuteQuery("Update HappyHour set [Active]  = 'YES' where Active is null", ConString);
            objData.ExcecuteQuery("Update HappyHour set [Active]  = 'YES' where Active = ''", ConString);
            objData.ExcecuteQuery("Update HappyHour set [Active]  = 'NO' where Active ='0'", ConString);
            objData.ExcecuteQuery("Update HappyHour set [Active]  = 'YES' where Active = 'y'", ConString); //temp corrections


            // Recomputes VATAmount as TAmount times the rate over 100, for VAT products whose
            // TransactionTime text matches the pattern; for example TAmount 1160 with rate "16"
            // gives 185.6. vat is spliced in as text, so a non-numeric stored rate makes this
            // UPDATE fail and it is only logged.
            objData.ExcecuteQuery("update SIDetails set VATAmount = (TAmount *  " + vat + " / 100) where productid in (select productid from product where VAT = '1') and TransactionTime like '%2021%'", ConString);
            // Rows matching the second pattern use the literal rate 14 instead of the configured
            // option.
            objData.ExcecuteQuery("update SIDetails set VATAmount = (TAmount *  14 / 100) where productid in (select productid from product where VAT = '1') and TransactionTime like '%2020%'", ConString);
            // Every sale of a non-VAT product gets VATAmount '0', whatever its date.
            objData.ExcecuteQuery("update SIDetails set VATAmount = '0' where productid in (select productid from product where VAT = '0') ", ConString);

            objData.ExcecuteQuery("alter table Exk add Rooms nvarchar(1) default('0')", ConString);
            objData.ExcecuteQuery("update Exk set Rooms = '0' where Rooms is null", ConString);

            // Three updates in one batch: SyncDirection becomes 'UP' where it is NULL or empty,
            // and a missing ClientID takes the ClientID of the first options row returned, which
            // with several rows and no ORDER BY is not a fixed row.
            string SQLSuppliers = "Update Suppliers set SyncDirection = 'UP' where SyncDirection is null;" + "\r\n " +
                                 "Update Suppliers set SyncDirection = 'UP' where SyncDirection ='';" + "\r\n " +
                                "Update Suppliers set ClientID = (select Top 1 clientID from options) where ClientID is null or ClientID = '';";

            objData.ExcecuteQuery(SQLSuppliers, ConString);

            // Copies TransactionDate into ShiftDate where it is missing, so reports grouping by
            // ShiftDate include older rows.
            objData.ExcecuteQuery("update ProfitAndLossLog set ShiftDate  = TransactionDate where ShiftDate is null", ConString);
            objData.ExcecuteQuery("update ProfitAndLossLog set ShiftDate  = TransactionDate where ShiftDate =''", ConString);
            objData.ExcecuteQuery("update ProfitAndLossLog set ShiftDate  = TransactionDate where ShiftDate =''", ConString);


            // The default constraint must go before InvoiceNo can change type, because SQL Server
            // refuses to alter a column that a default constraint depends on. The column is later
            // re-added as varchar(30) only if it did not exist, in which case this drop and the
            // alter below both fail.
            objData.ExcecuteQuery("alter table inventory drop constraint DF__Inventory__Invoi__776DF332", ConString);

            objData.ExcecuteQuery("alter table inventory alter column InvoiceNo nvarchar(40)", ConString);

            // StoreQuantity must be filled with '0' before the PQuery view below is altered: that
            // view adds it to Quantity, and a NULL would make the sum NULL.
            objData.ExcecuteQuery("alter table product add StoreQuantity nvarchar(20) default '0'", ConString);

            objData.ExcecuteQuery("update product set StoreQuantity  = '0' where StoreQuantity is null", ConString);

            objData.ExcecuteQuery("update product set StoreQuantity  = '0' where StoreQuantity  = ''", ConString);

            // Created after the ClientID alter aimed at it, so a PrintOptions table created here
            // has no ClientID column.
            objData.ExcecuteQuery("CREATE TABLE [PrintOptions]" +
                   "([ID] [int] IDENTITY(1,1) NOT NULL," +
               "[ComputerName] [nvarchar](50) Default ''," +
               "[POSPrinter] [nvarchar](120) Default '', " +
               "[CaptainOrderPrinter] [nvarchar](120) Default '', " +
               "[KitchenPrinter] [nvarchar](120) Default '', " +
               "[DateOfEntry] [DateTime] Default GetDate()," +
               "[UserName] [nvarchar](70) Default '')", ConString);

            objData.ExcecuteQuery("CREATE TABLE [DisplayLayoutOptions]" +
                   "([ID] [int] IDENTITY(1,1) NOT NULL," +
               "[ComputerName] [nvarchar](50) Default ''," +
               "[HazelPOSCategoryWidth] [nvarchar](120) Default ''," +
               "[HazelPOSItemWidth] [nvarchar](10) Default ''," +
                "[HazelPOSFrameItemHeight] [nvarchar](10) Default ''," +
                "[HazelPOSListItemHeight] [nvarchar](10) Default ''," +
               "[DateOfEntry] [DateTime] Default GetDate()," +
               "[UserName] [nvarchar](70) Default '')", ConString);

            // Add Specify to Product table
            objData.ExcecuteQuery("alter table product add Specify nvarchar(1) default '0'", ConString);

            objData.ExcecuteQuery("alter table product add SyncDirection nvarchar(20) default ''", ConString);
            // Also converts an existing SyncDirection of another size to nvarchar(20), because the
            // add above fails when the column already exists.
            objData.ExcecuteQuery("alter table product alter column SyncDirection nvarchar(20)", ConString);
            objData.ExcecuteQuery("Update product set SyncDirection ='UP' where SyncDirection is null", ConString);
            objData.ExcecuteQuery("Update product set SyncDirection ='UP' where SyncDirection = ''", ConString);

            objData.ExcecuteQuery("update product set Specify  = '0' where Specify is null", ConString);

            objData.ExcecuteQuery("update product set Specify  = '0' where Specify  = ''", ConString);


            // Update Views

            objData.ExcecuteQuery("ALTER View [dbo].[PQuery] as SELECT top 100 Percent Product.ProductId, Product.Description, Product.CategoryId, Cast(Quantity as decimal(18)) +  Cast(StoreQuantity as decimal(18))  Quantity, Product.UnitPrice, Product.SellingPrice, Product.Quantity*Product.SellingPrice AS ExpectedSales, Product.Quantity*Product.UnitPrice AS CostOfGoods, Product.Quantify, Product.Hide FROM Product order by CategoryID, ProductId, Description;", ConString);

            // Dropped first so the CREATE below can redefine it; only products with Hide '0' and
            // Expires '1' appear in it.
            objData.ExcecuteQuery("drop view [PQueryExpiry]", ConString);

            objData.ExcecuteQuery("CREATE View [dbo].[PQueryExpiry] as SELECT top 100 Percent Product.ProductId, product.Expires, Product.ExpiryDate, Product.Description, Product.CategoryId, Cast(Quantity as decimal(18)) +  Cast(StoreQuantity as decimal(18))  Quantity, Product.UnitPrice, Product.SellingPrice, Product.Quantity*Product.SellingPrice AS ExpectedSales, Product.Quantity*Product.UnitPrice AS CostOfGoods, Product.Quantify, Product.Hide FROM Product where Hide= '0' and Expires = '1' order by CategoryID, ProductId, Description", ConString);


            objData.ExcecuteQuery("alter table invoice alter column PaymentReference nvarchar(50)", ConString);

            // ProductId is NULLable and QtyIssued is an int, unlike most quantity columns here,
            // which are text or decimal.
            objData.ExcecuteQuery("CREATE TABLE [dbo].[IssuedStock](" +
                                    " [ID] [int] IDENTITY(1,1) NOT NULL, " +
                                    " [ProductId] [nvarchar](50) NULL," +
                                    "   [TransactionDate] [datetime] default(getdate())," +
                                    "   [QtyIssued] [int] DEFAULT ((0))," +
                                    "   [IssuedBy] [nvarchar](50) default('')," +
                                    " [IssuedTo] [nvarchar](50) default('')," +
                                    " [Comments] [nvarchar](50) NULL, [UserName] [nvarchar](50) NULL, [Direction] [varchar](20) NULL DEFAULT (''), " +
                                    "   [ComputerName] [varchar](60) NULL DEFAULT (''), [ClientID] [nvarchar](60) NULL DEFAULT (''))", ConString);

            // UnitRate is TAmount divided by QtySold, with 0 giving '0': TAmount 300 and QtySold 3
            // give 100.
            objData.ExcecuteQuery("Create View InvoiceSIDEtailsSummary as SELECT top 100 percent Invoice.Amount,  Invoice.InvoiceNo,SIDetails.QtySold, UnitRate = (Select case SIDetails.QtySold when NULL then '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold end) ,  Sum(SIDetails.TAmount) SAmountTotals, SIDetails.TAmount, Product.SellingPrice  FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo group by invoice.Amount, invoice.InvoiceNo, SIDetails.QtySold, SIDetails.TAmount, SIDetails.ProductId, Product.SellingPrice ORDER BY SIDetails.ProductId;", ConString);

            // Reads InvoiceSIDEtailsSummary, so it has to be created after that view; if it were
            // created first it would fail because the view it reads does not exist.
            objData.ExcecuteQuery("Create View InvoiceSIDetailsTotals as Select invoiceno, Amount, Sum(SAMOUNTTOTALS) SITotals from InvoiceSIDEtailsSummary group by invoiceno, InvoiceSIDEtailsSummary.Amount", ConString);

            objData.ExcecuteQuery("CREATE TABLE [dbo].[PurchaseOrders]" +
                                "([ID] [int] IDENTITY(1,1) NOT NULL,    [PurchaseOrderDate] [datetime] NULL,    [OrderedBy] [nvarchar](255) NULL CONSTRAINT [DF_PurchaseOrders_OrderedBy]  DEFAULT (''),    [Description] [nvarchar](255) NULL CONSTRAINT [DF_PurchaseOrders_Description]  DEFAULT (''),    [Category] [nvarchar](55) NULL CONSTRAINT [DF_PurchaseOrders_Category]  DEFAULT (''),    [OrderStatus] [nvarchar](15) NULL CONSTRAINT [DF_PurchaseOrders_OrderStatus]  DEFAULT (''),    [TotalAmount] [money] NULL,    [UserName] [nvarchar](50) NULL CONSTRAINT [DF_PurchaseOrders_UserName]  DEFAULT (''),    [Delivered] [nvarchar](15) NULL CONSTRAINT [DF_PurchaseOrders_Delivered]  DEFAULT (''),    [DateDelivered] [nvarchar](25) NULL CONSTRAINT [DF_PurchaseOrders_DateDelivered]  DEFAULT (''),    [DeliveryReference] [nvarchar](25) NULL CONSTRAINT [DF_PurchaseOrders_DeliveryReference]  DEFAULT (''),    [Supplier] [nvarchar](100) NULL CONSTRAINT [DF_PurchaseOrders_Supplier]  DEFAULT (''),    [SupplierAddress] [nvarchar](255) NULL CONSTRAINT [DF_PurchaseOrders_SupplierAddress]  DEFAULT (''),  " +
                                "  [ShippingAddress] [nvarchar](255) NULL CONSTRAINT [DF_PurchaseOrders_ShippingAddress]  DEFAULT (''),    [Comments] [nvarchar](255) NULL CONSTRAINT [DF_PurchaseOrders_Comments]  DEFAULT (''))", ConString);

            // Another read-only view joining product, line and invoice data; it uses the same
            // zero-guarded UnitRate.
            objData.ExcecuteQuery("CREATE View [dbo].[SIDetailsView] as SELECT top 100 percent  Invoice.IsComplete, Invoice.InvoiceNo,Invoice.UserName, Product.KitchenOrder,  SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (Select case SIDetails.QtySold when NULL then '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold end) , SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, SIDetails.Category, Invoice.InvoiceDate, SIDetails.Specification, SIDetails.ShiftDate FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo ORDER BY SIDetails.ProductId;", ConString);

            // The default constraint on qtysold is dropped before the type change below, since the
            // change fails while a default constraint depends on the column.
            objData.ExcecuteQuery("alter table inventory drop constraint DF_Inventory_QtySold", ConString);
            objData.ExcecuteQuery("alter table inventory alter column qtysold decimal(18,2)", ConString);
            objData.ExcecuteQuery("alter table inventory alter column unitprice decimal(18,4)", ConString);

            // Widens both columns so that long recipient and attachment lists fit.
            objData.ExcecuteQuery("alter table Email alter column Attachments nvarchar(1000)", ConString);
            objData.ExcecuteQuery("alter table Email alter column ToMail nvarchar(1000)", ConString);

            objData.ExcecuteQuery("alter table Category add ListStyle nvarchar(20) default ('')", ConString);
            objData.ExcecuteQuery("update Category set ListStyle = '' where ListStyle is null", ConString);

            // DiscountedUnitPrice becomes 0.00 where it is NULL or equal to unitprice; for example
            // a unitprice of 50 with a stored DiscountedUnitPrice of 50 ends up 0.00.
            objData.ExcecuteQuery("alter table product add DiscountedUnitPrice decimal(18,4) default('0.00')", ConString);
            objData.ExcecuteQuery("update Product set DiscountedUnitPrice = '0.00' where DiscountedUnitPrice is null", ConString);
            objData.ExcecuteQuery("update Product set DiscountedUnitPrice = '0.00' where DiscountedUnitPrice =  unitprice", ConString);

            // The same defaulting as for Product, applied to Inventory.
            objData.ExcecuteQuery("alter table Inventory add DiscountedUnitPrice decimal(18,4) default('0.00')", ConString);
            objData.ExcecuteQuery("update Inventory set DiscountedUnitPrice = '0.00' where DiscountedUnitPrice is null", ConString);
            objData.ExcecuteQuery("update Inventory set DiscountedUnitPrice = '0.00' where DiscountedUnitPrice =  unitprice", ConString);

            objData.ExcecuteQuery("update Product set  UnitPrice = '0.00' where  UnitPrice is null", ConString);

            objData.ExcecuteQuery("alter table Inventory add PercentageDiscount decimal(18,2) default('0.00')", ConString);

            objData.ExcecuteQuery("update Inventory set PercentageDiscount = '0.00' where PercentageDiscount is null", ConString);

            objData.ExcecuteQuery("alter table Inventory add VAT nvarchar(20) default('0')", ConString);

            objData.ExcecuteQuery("update Inventory set VAT = '0' where VAT is null", ConString);


            // If InvoiceNo did not exist when the earlier ALTER COLUMN ran, that statement failed
            // and this add creates the column as varchar(30).
            objData.ExcecuteQuery("Alter table Inventory add InvoiceNo varchar(30) Default ''", ConString);
            objData.ExcecuteQuery("Alter table Inventory add UnitPrice decimal(18,2)", ConString);
            objData.ExcecuteQuery("Alter table Inventory add ComputerName varchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Invoice add Section nvarchar(12) Default ''", ConString);
            objData.ExcecuteQuery("Alter table Invoice add PriceMode nvarchar(12) Default 'Normal'", ConString);

            objData.ExcecuteQuery("Alter table Invoice add ComputerName nvarchar(15) Default ''", ConString);
            objData.ExcecuteQuery("Alter table Invoice add BranchName nvarchar(15) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIDetails add UnitPrice nvarchar(12) Default ''", ConString);

            //PriceMode to Store The Selected Price Option between the discounted and undiscounted prices

            objData.ExcecuteQuery("Alter table Product add FandFSellingPrice nvarchar(12) Default ''", ConString);
            // Seeds FandFSellingPrice from the normal SellingPrice wherever it is empty or NULL.
            objData.ExcecuteQuery("Update Product set FandFSellingPrice  = SellingPrice where FandFSellingPrice  = '' or FandFSellingPrice is null", ConString);

            objData.ExcecuteQuery("Alter table Product add HazelBarcode nvarchar(30) Default ''", ConString);
            objData.ExcecuteQuery("Alter table Product add Location nvarchar(30) Default ''", ConString);

            // Copies the product's UnitPrice into sale lines that have none; a missing product
            // leaves NULL, and a ProductID appearing twice in Product makes the subquery return
            // two rows, so the whole UPDATE fails and is logged.
            objData.ExcecuteQuery("Update SIDetails set UnitPrice = (Select UnitPrice from Product where ProductID = SIDetails.ProductId) where unitprice is null or unitprice = ''", ConString);
            objData.ExcecuteQuery("Update Invoice Set PriceMode  = 'Normal' where PriceMode = '' or PriceMode is null", ConString);
            // Only NULL sections become 'Walk In'; an empty Section is left as it is.
            objData.ExcecuteQuery("Update Invoice Set Section = 'Walk In' where Section is null", ConString);

            objData.ExcecuteQuery("Update Product set HazelBarcode  = '' where HazelBarcode is null", ConString);

            // Rewrites the spaced spelling of this payment mode to the hyphenated one in both
            // invoice and payment-breakdown rows; under a case-insensitive collation, LIKE and
            // Replace match any letter case.
            objData.ExcecuteQuery("Update invoice set PaymentMode = Replace(PaymentMode,'M PESA','M-PESA') where PaymentMode like '%M pesa%'" +
                                    ";Update SIDetailsPaymentBreakdown set PaymentMode = Replace(PaymentMode,'M PESA','M-PESA') " +
                                    "where PaymentMode like '%M pesa%'", ConString);
            // All three views are dropped so they can be recreated with the current columns; the
            // Adv view reads SIDEtailsPandLView, so the base view has to be created before the Adv
            // view.
            objData.ExcecuteQuery("Drop View ProfitAndLossView", ConString);
            objData.ExcecuteQuery("Drop View SIDEtailsPandLViewAdv", ConString);
            objData.ExcecuteQuery("Drop view SIDEtailsPandLView", ConString);

            objData.ExcecuteQuery("Create View [dbo].[SIDEtailsPandLView] AS SELECT  ProfitAndLossLog.InvoiceNo,  ProfitAndLossLog.ProductId AS ProductId, Description = (Select Case when Product.Description is null THEN ProfitAndLossLog.ProductId else Product.Description END), ProfitAndLossLog.BuyingPrice,  ProfitAndLossLog.Qty, TotalProfit TAmount, ProfitAndLossLog.SellingPrice SellPrice , ItemProfit, TotalProfit, TransactionDate, ShiftDate,PaymentMode FROM Product right outer JOIN ProfitAndLossLog ON Product.ProductId = ProfitAndLossLog.ProductId", ConString);
            // Second identical create; it fails because the view already exists and is only
            // logged.
            objData.ExcecuteQuery("Create View [dbo].[SIDEtailsPandLView] AS SELECT  ProfitAndLossLog.InvoiceNo,  ProfitAndLossLog.ProductId AS ProductId, Description = (Select Case when Product.Description is null THEN ProfitAndLossLog.ProductId else Product.Description END), ProfitAndLossLog.BuyingPrice,  ProfitAndLossLog.Qty, TotalProfit TAmount, ProfitAndLossLog.SellingPrice SellPrice , ItemProfit, TotalProfit, TransactionDate, ShiftDate,PaymentMode FROM Product right outer JOIN ProfitAndLossLog ON Product.ProductId = ProfitAndLossLog.ProductId", ConString);


            // TAmount here is the base view's TotalProfit, so SellingPrice is TotalProfit divided
            // by Qty: TotalProfit 60 and Qty 3 give 20. TransactionDate is reformatted to style
            // 111 text.
            objData.ExcecuteQuery("Create View [dbo].[SIDEtailsPandLViewAdv] as Select top 100 percent InvoiceNo, ProductId, Qty QtySold, TAmount, CONVERT(nvarchar(15), CAST(TransactionDate AS datetime), 111) TransactionDate, ShiftDate, '0' Void, SellingPrice  = (cast(TAmount as decimal(18,2)) / Qty),    UnitPrice = (Select case BuyingPrice when NULL then (select BuyingPrice from SIDetails where ProductId = SIDetails.ProductId and InvoiceNo = SIDetails.InvoiceNo) else BuyingPrice end), PaymentMode, UserName  = (Select top 1 UserName from iNVOICE WHERE iNVOICE.InvoiceNo = InvoiceNo) from [SIDEtailsPandLView] order by InvoiceNo", ConString);

            objData.ExcecuteQuery("Create view [ProfitAndLossView] as SELECT ProfitAndLossLog.ProductId AS ProductId, Description = (Select Case when Product.Description is null THEN ProfitAndLossLog.ProductId else Product.Description END), ProfitAndLossLog.BuyingPrice,  ProfitAndLossLog.Qty, TotalProfit TAmount, ProfitAndLossLog.SellingPrice SellPrice , ItemProfit, TotalProfit, TransactionDate, ShiftDate,PaymentMode FROM Product right outer JOIN ProfitAndLossLog ON Product.ProductId = ProfitAndLossLog.ProductId", ConString);

            objData.ExcecuteQuery("Alter table HappyHour add StartDate nvarchar(12) Default ''", ConString);

            objData.ExcecuteQuery("Alter table HappyHour add EndDate nvarchar(12) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Invoice add CurrentUser nvarchar(30) Default ''", ConString);

            // Existing invoices take their UserName as CurrentUser; the sale lines below copy it
            // from their invoice.
            objData.ExcecuteQuery("Update Invoice set CurrentUser = UserName where CurrentUser is null", ConString);

            objData.ExcecuteQuery("Alter table SIDetails add CurrentUser nvarchar(30) Default ''", ConString);

            objData.ExcecuteQuery("Update SIDetails set CurrentUser = (Select UserName from Invoice where invoice.InvoiceNo = SIDetails.InvoiceNo) where CurrentUser is null", ConString);

            objData.ExcecuteQuery("Alter table Invoice add Comments nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Invoice add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIDetails add ClientID nvarchar(60) Default ''", ConString);

            // SIVoidDetails receives ClientID twice, first as nvarchar(60) and later as
            // nvarchar(30); only the first can succeed, so the column keeps size 60.
            objData.ExcecuteQuery("Alter table SIVoidDetails add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIVoidDetails add ApprovedBy nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIVoidDetails add ShiftDate nvarchar(20) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIVoidDetails add ClientID nvarchar(30) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SIVoidDetails add ComputerName nvarchar(30) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Exk add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Inventory add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table InventoryHistory add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Product add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Options add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SystemValues add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SystemSettings add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Suppliers add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table SupplierProductIDBuyingPrice add ClientID nvarchar(60) Default ''", ConString);

            // Trails is altered again further down with the same definition, and that second
            // attempt only logs an error.
            objData.ExcecuteQuery("Alter table Trails add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table DebitNote add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table CreditNote add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table DailyReportTotals add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table ExpenseCategory add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Expenses add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table CashBook add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Trails add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table Customers add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table HappyHour add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table HappyHourLog add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table ClientDiscountMapping add ClientID nvarchar(60) Default ''", ConString);

            // The delivery tables are created further down, after these alters, so on a database
            // without them these alters fail and the new tables start without ClientID.
            objData.ExcecuteQuery("Alter table DeliveryLog add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table DeliveryTeam add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table DeliveryZones add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table DisplayOptions add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table PurchaseOrders add ClientID nvarchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table PurchaseOrdersDetails add ClientID nvarchar(60) Default ''", ConString);

            // Creation is skipped by failure when the table exists; every column is NOT NULL with
            // an empty default.
            objData.ExcecuteQuery("CREATE TABLE [dbo].[DeliveryZones]([ID] [int] IDENTITY(1,1) NOT NULL,[ZoneName] [nvarchar](65) Not NULL default (''),[Charge] [nvarchar](12) Not NULL default (''),[UserName] [nvarchar](50) Not NULL default (''))", ConString);

            objData.ExcecuteQuery("CREATE TABLE [dbo].[DeliveryTeam]([ID] [int] IDENTITY(1,1) NOT NULL," +
                                  "[Name] [nvarchar](65) Not NULL default (''),[IDNumber] [nvarchar](12) Not NULL default (''),[Mobile] [nvarchar](12) Not NULL default (''),[DeliveryMode] [nvarchar](12) Not NULL default ('')," +
                                  "[RegistrationNumber] [nvarchar](12) Not NULL default (''),[Status] [nvarchar](12) Not NULL default (''),[LastTrip] [nvarchar](62) Not NULL default ('')," +
                                  "[AmountDue] [nvarchar](12) Not NULL default (''),[CumulativeAmountPaid] [nvarchar](12) Not NULL default (''),[Comments] [nvarchar](22) Not NULL default (''),[EmailAddress] [nvarchar](12) Not NULL default ('')," +
                                  "[UserName] [nvarchar](50) Not NULL default (''))", ConString);

            objData.ExcecuteQuery("CREATE TABLE [dbo].[DeliveryLog]([ID] [int] IDENTITY(1,1) NOT NULL,[InvoiceNo] [nvarchar](12) Not NULL default ('')," +
                                  "[TimeCollected] [nvarchar](20) Not NULL default (''),[From] [nvarchar](20) Not NULL default (''),[Timedelivered] [nvarchar](20) Not NULL default (''),[To] [nvarchar](20) Not NULL default ('')," +
                                  "[DeliveryTeamID] [nvarchar](12) Not NULL default (''),[Amount] [nvarchar](12) Not NULL default (''),[Distance] [nvarchar](12) Not NULL default (''),[Comments] [nvarchar](22) Not NULL default (''),[SMSOnCollect] [nvarchar](1) Not NULL default ('0')," +
                                  "[SMSOnDeliver] [nvarchar](1) Not NULL default ('0'),[UserName] [nvarchar](50) Not NULL default (''))", ConString);


            objData.ExcecuteQuery("CREATE TABLE [dbo].[SupplierProductIDBuyingPrice]([ID] [int] IDENTITY(1,1) NOT NULL,[ProductID] [nvarchar](30) Not NULL default (''),[Supplier] [nvarchar](60) Not NULL default ('')," +
                                  "[BuyingPrice] [nvarchar](20) Not NULL default (''),[DateOfEntry] [datetime] default getdate(),[DateUpdated] [nvarchar](22) Not NULL default (''),[UserName] [nvarchar](50) Not NULL default (''))", ConString);


            // After adding Discount, users get '1' if their level is one of the five listed and
            // '0' otherwise; only rows where Discount is NULL are changed.
            objData.ExcecuteQuery("Alter table exk add Discount varchar(1) default ('0')", ConString);

            objData.ExcecuteQuery("Update exk set Discount  = '1' where discount is null and [User Level] in ('ADMIN','DIRECTOR','SUPERVISOR','IT MANAGER','MANAGER')", ConString);

            objData.ExcecuteQuery("Update exk set Discount  = '0' where discount is null and [User Level] NOT in ('ADMIN','DIRECTOR','SUPERVISOR','IT MANAGER','MANAGER')", ConString);

            // Trigger drops fail harmlessly when the trigger is already gone.
            objData.ExcecuteQuery("drop trigger tr_Product", ConString);

            objData.ExcecuteQuery("drop trigger tr_SystemValues", ConString);


            // Replaces the old key: the primary key must be dropped before the [key] column can be
            // dropped, and the new IDENTITY column numbers existing rows when it is added, so the
            // new primary key can be built on it.
            objData.ExcecuteQuery("Alter table expenses drop constraint pk_expenses", ConString);

            objData.ExcecuteQuery("Alter table expenses drop column [key]", ConString);

            objData.ExcecuteQuery("Alter table expenses add [ID] [int] IDENTITY(1,1) NOT NULL", ConString);

            objData.ExcecuteQuery("Alter table expenses add constraint pk_expensesID primary key clustered([ID])", ConString);

            // Repeats the earlier definition of this table; whichever runs second fails because
            // the table already exists.
            objData.ExcecuteQuery("CREATE TABLE [dbo].[SIDetailsPaymentBreakdown](" +
                                        " [InvoiceNo] [int] NOT NULL, [PaymentMode] [nvarchar](150) NOT NULL Default '', " +
                                        " [Amount] [money] NOT NULL,  [TransactionDate] [datetime] NOT NULL default getdate(), " +
                                        "   [TransactionTime] [datetime] NOT NULL default getdate(), " +
                                        "   [UserName] [nvarchar](150) NOT NULL Default '', [ID] [int] IDENTITY(1,1) NOT NULL " +
                                        "    CONSTRAINT [PK_DetailsPaymentBreakdown] PRIMARY KEY CLUSTERED ([ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) " +
                                        " ON [PRIMARY]) ON [PRIMARY]", ConString);

            objData.ExcecuteQuery("Alter table Category alter column CategoryName varchar(60)", ConString);

            objData.ExcecuteQuery("Alter table Category alter column CategoryID varchar(60)", ConString);

            objData.ExcecuteQuery("Alter table Customers add FirstName varchar(60) Default ''", ConString);

            objData.ExcecuteQuery("Alter table systemvalues alter column KeyValue varchar(Max)", ConString);

            // Adding a NOT NULL column with a default fills existing rows with 0, so no separate
            // update is needed.
            objData.ExcecuteQuery("Alter table category add PicSize int default '0' not null", ConString);

            objData.ExcecuteQuery("Alter table category add Pic image null", ConString);

            // If Email did not exist, the attachment and SyncDirection ALTERs earlier in this run
            // failed, so this table starts without them; the next run adds them, and until then
            // the insert in WriteEmailsToDatabase, which names Attachment1 to Attachment10, fails.
            objData.ExcecuteQuery("CREATE TABLE [dbo].[Email]([ID] [int] IDENTITY(1,1) NOT NULL,[ToMail] [nvarchar](55) DEFAULT '' NULL,[ToName] [nvarchar](100) DEFAULT '' NULL,[ToCC] [nvarchar](100) DEFAULT '' NULL,[ToBcc] [nvarchar](100) DEFAULT '' NULL,[Subject] [nvarchar](255) DEFAULT '' NULL,[Body] [nvarchar](255) DEFAULT '' NOT NULL,[Attachments] [nvarchar](255) DEFAULT '' NULL,[Mode] [nvarchar](100) DEFAULT '' NOT NULL,[Status] [nvarchar](100) NULL,[DateSent] [datetime] DEFAULT (getdate()) NOT NULL,[FromMail] [nvarchar](100) DEFAULT '' NOT NULL,[Comments] [nvarchar](100) DEFAULT '' NOT NULL, [UserName] [nvarchar](20) DEFAULT '' NOT NULL)  ON [PRIMARY];", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Options] ADD CaptainOrderPrinterName varchar(80) Default ''", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Options] ALTER COLUMN SMTPServer varchar(80)", ConString);
            objData.ExcecuteQuery("ALTER TABLE [Options] ALTER COLUMN SMTPAddressName varchar(80)", ConString);
            objData.ExcecuteQuery("ALTER TABLE [Options] ALTER COLUMN SMTPEmailAddress varchar(80)", ConString);

            // Empty or NULL captain order printer names fall back to the current
            // DefaultPrinterName.
            objData.ExcecuteQuery("update Options set CaptainOrderPrinterName =  DefaultPrinterName where CaptainOrderPrinterName is null", ConString);

            objData.ExcecuteQuery("update Options set CaptainOrderPrinterName =  DefaultPrinterName where CaptainOrderPrinterName =''", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Options] ADD KitchenOrderPrinterName varchar(160) Default ''", ConString);

            objData.ExcecuteQuery("update Options set KitchenOrderPrinterName =  '' where KitchenOrderPrinterName is null", ConString);

            objData.ExcecuteQuery("update Options set KitchenOrderPrinterName =  '' where KitchenOrderPrinterName =''", ConString);

            objData.ExcecuteQuery("CREATE TABLE [dbo].[InventoryMerge]" +
                                "([ID] [int] IDENTITY(1,1) NOT NULL,    [ProductID] [nvarchar](50) NOT NULL Default(''),    [MergeWithProductID] [nvarchar](50) NOT NULL  Default(''),    [Quantity] [int] NOT NULL Default('1'),    [Sequence] [nvarchar](50) NOT NULL Default(''),    [Comments] [nvarchar](50) NULL Default(''),    [UserName] [nvarchar](50) NULL Default(''),    [Active] [int] NULL Default(0), " +
                                " CONSTRAINT [PK_InventoryMerge] PRIMARY KEY CLUSTERED ([ID] Asc)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY];", ConString);

            // Only NULL table numbers are cleared to ''.
            objData.ExcecuteQuery("update Invoice set TableNumber =  '' where TableNumber is null", ConString);

            // For Invoice only empty BusinessDate values are filled; the SIDetails and CashBook
            // updates below handle both NULL and ''.
            objData.ExcecuteQuery("update Invoice set BusinessDate =  InvoiceDate where BusinessDate  = ''", ConString);

            objData.ExcecuteQuery("update SIDetails set BusinessDate =  TransactionDate where BusinessDate is null", ConString);

            objData.ExcecuteQuery("update SIDetails set BusinessDate =  TransactionDate where BusinessDate  = ''", ConString);

            objData.ExcecuteQuery("update CashBook set BusinessDate =  TransactionDate where BusinessDate is null", ConString);

            objData.ExcecuteQuery("update CashBook set BusinessDate =  TransactionDate where BusinessDate  = ''", ConString);

            // New Product features

            objData.ExcecuteQuery("IF COL_LENGTH('product', 'BarCode') IS NULL BEGIN ALTER TABLE [Product] ADD  BarCode nvarchar(50) DEFAULT '' NOT NULL END", ConString);

            objData.ExcecuteQuery("IF COL_LENGTH('product', 'StockSheetQty') IS NULL BEGIN ALTER TABLE [Product] ADD  StockSheetQty nvarchar(20) DEFAULT '' NOT NULL end", ConString);

            objData.ExcecuteQuery("IF COL_LENGTH('product', 'KitchenOrder') IS NULL BEGIN alter table product add KitchenOrder int default 0 end;", ConString);

            objData.ExcecuteQuery("IF COL_LENGTH('Invoice', 'TotalBillBeforeDiscount') IS NULL BEGIN alter table Invoice add TotalBillBeforeDiscount nvarchar(30) default '' end;", ConString);


            objData.ExcecuteQuery("Update product set KitchenOrder  = '0' where kitchenorder is null", ConString);


            // Strips single quotes from product IDs, since '''' in T-SQL is one quote character;
            // an ID written as A'B becomes AB.
            objData.ExcecuteQuery("Update product set Productid  = replace(productid,'''','') where productid like '%''%'", ConString);

            // StockSheetDate, StockSheetUserName and StockSheetQty are also added further down as
            // varchar; whichever add runs first on a database lacking the column sets its type.
            objData.ExcecuteQuery("ALTER TABLE [Product] ADD  StockSheetDate nvarchar(20) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD  StockSheetUserName nvarchar(20) DEFAULT '' NOT NULL", ConString);


            // Both columns are NOT NULL with defaults, so existing products get '' and '1' at
            // once.
            objData.ExcecuteQuery("ALTER TABLE [Product] ADD  MasterProductID nvarchar(60) DEFAULT '' NOT NULL", ConString);
            objData.ExcecuteQuery("ALTER TABLE [Product] ADD  MasterQtyToReduce nvarchar(60) DEFAULT '1' NOT NULL", ConString);

            // New Corrections for Barcode lengths

            objData.ExcecuteQuery("ALTER TABLE [Product] alter column Barcode nvarchar(60)", ConString);

            // Commission field added to product 

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD  Commission nvarchar(10) DEFAULT '0' NOT NULL", ConString);


            // Fixes for Quantity Field. Should go into all frontends

            objData.ExcecuteQuery("ALTER TABLE PRODUCT DROP CONSTRAINT DF_ProductSW_Quantity", ConString);
            // Along with the default constraint above and the statistics below, this index is
            // dropped because each depends on Quantity, and the type change that follows fails
            // while any of them exists.
            objData.ExcecuteQuery("DROP INDEX Product._dta_index_Product_9_278344106__K2_1_3_4_5_6_7_8_9_10_11_12_13_14_15_16_17_18_19_20_21_22_23_24_25_26_27_28", ConString);
            objData.ExcecuteQuery("Drop Statistics Product._dta_stat_278344106_28_10", ConString);
            objData.ExcecuteQuery("ALTER TABLE [Product] Alter Column Quantity  Decimal(18,2)", ConString);

            objData.ExcecuteQuery("ALTER TABLE [sidetails] Alter Column qtysold  Decimal(18,2)", ConString);

            // Apply product Image Support

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD Pic Image NULL", ConString);

            // SellingPrice in this view is the line's TAmount divided by QtySold, not the
            // product's list price: TAmount 450 with QtySold 3 gives 150. spInvoiceDetailsView
            // reads from this view.
            objData.ExcecuteQuery("ALTER View SIDetailsReportView as SELECT top 100 percent   CONVERT(nvarchar(15), CAST(TransactionDate AS datetime), 111) TransactionDate,  Invoice.PaymentMode,  Invoice.InvoiceNo,Invoice.UserName, Product.KitchenOrder,  SIDetails.ProductId, Product.Name, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (Select case SIDetails.QtySold when NULL then '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold end) , SIDetails.TAmount, SellingPrice = (Select case SIDetails.QtySold when NULL then '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold end), SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, SIDetails.Category, SIDetails.TimeOfOrder, SIDetails.Specification, SIDetails.ShiftDate, SIDetails.UnitPrice FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo  ORDER BY SIDetails.TimeOfOrder Asc, SIDetails.ProductId", ConString);


            // NOT NULL with default '' fills existing rows, so the update that follows only
            // matters when the column was added some other way.
            objData.ExcecuteQuery("ALTER TABLE [Exk] ADD MSRCOde varchar(Max) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("Update Exk set MSRCOde =  '' where MSRCOde is null", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD MSRCOde varchar(Max) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("Update Product set MSRCOde =  '' where MSRCOde is null", ConString);

            // Fields for inventory Sheet Support

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD StockSheetQty varchar(20) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD StockSheetUserName varchar(20) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD StockSheetDate varchar(20) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Product] ADD StockSheetDiff varchar(20) DEFAULT '' NOT NULL", ConString);


            // Supplier on InventoryHistory is NULLable, unlike the product stock sheet columns, so
            // the next update clears NULLs.
            objData.ExcecuteQuery("ALTER TABLE [InventoryHistory] ADD Supplier varchar(50) DEFAULT '' NULL", ConString);

            objData.ExcecuteQuery("update InventoryHistory set Supplier =  '' where Supplier is null", ConString);

            objData.ExcecuteQuery("Alter table Inventory alter column supplier varchar(150)", ConString);

            objData.ExcecuteQuery("Alter table InventoryHistory alter column supplier varchar(150)", ConString);

            objData.ExcecuteQuery("Update product set Barcode = '' where BarCode Is Null", ConString);

            objData.ExcecuteQuery("ALTER TABLE [Expenses] ADD  ShiftDate varchar(150) DEFAULT '' NOT NULL", ConString);

            // CREATE PROCEDURE fails once the procedure exists, so this and the procedures below
            // keep their first definition; changing them here would not reach databases that
            // already have them.
            objData.ExcecuteQuery("Create PROCEDURE [dbo].[spInvoiceDetails] @InvoiceNo varchar(16) AS BEGIN SET NOCOUNT ON; Select amount,Payments,Discount,Balance,InvoiceNo,CustomerID,CustomerName,CustomerAddress,UserName,Delivered from Invoice  WITH(NOLOCK) where invoiceno = @InvoiceNo END", ConString);

            // Tamount1 removes thousands separators before the cast, so a stored '1,250.50' sums
            // as 1250.50; lines are grouped by time of order, product and prices.
            objData.ExcecuteQuery("Create PROCEDURE [dbo].[spInvoiceDetailsView] @InvoiceNo varchar(16) AS BEGIN SET NOCOUNT ON; Select Sum(qtysold) as QtySoldAll, productid, invoiceno, description, Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)), sellingprice, sum(VATAmount) as VATAmount1, SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder from SIDetailsReportView WITH(NOLOCK) where invoiceno = @InvoiceNo group by TimeOfOrder,productid, description, invoiceno, unitrate,   sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason order by TimeOfOrder Asc, description , productid END;", ConString);

            // Shapes voided items with the same column names as spInvoiceDetailsView, putting
            // constants for the tax fields and Void '1'.
            objData.ExcecuteQuery("Create PROCEDURE [dbo].[spInvoiceVoidItemsView] @InvoiceNo varchar(16) AS BEGIN SET NOCOUNT ON; Select '1'  QtySoldAll, productid, invoiceno, productid as description , SellingPrice as Tamount1,'0' as VATAmount1, '0' as SChargeAmount, '0' as TrainingLevy, '1' as Void, VoidReason, VoidReason as SellingPrice, TransactionTime as TimeOfOrder from [dbo].[SIVoidDetails] where invoiceno = @InvoiceNo END", ConString);

            objData.ExcecuteQuery("Create PROCEDURE [dbo].[spClientDetails] @ID varchar(16) AS BEGIN SET NOCOUNT ON; select Mobile from [Customers] WITH(NOLOCK) where [CustomerID]= @ID END", ConString);

            objData.ExcecuteQuery("ALTER TABLE [SIDetails] ADD  Specification varchar(50) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [SIVoidDetails] ADD  Specification varchar(50) DEFAULT '' NOT NULL", ConString);

            objData.ExcecuteQuery("ALTER TABLE [SIDetailsArchive] ADD  Specification varchar(50) DEFAULT '' NOT NULL", ConString);


            objData.ExcecuteQuery("ALTER View [dbo].[SalesRep] as SELECT Invoice.InvoiceDate,Invoice.InvoiceNo, SIDetails.ProductId, SIDetails.Specification, Product.Description, SIDetails.QtySold, SIDetails.SChargeAmount, SIDetails.VATAmount, UnitRate = (Select case SIDetails.QtySold when NULL then '0' WHEN 0 THEN '0' ELSE SIDetails.TAmount/SIDetails.QtySold end), SIDetails.TAmount, Product.SellingPrice, SIDetails.TrainingLevy, SIDetails.Void, SIDetails.VoidReason, Invoice.UserName FROM (Product RIGHT JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo;", ConString);

            objData.ExcecuteQuery("ALTER VIEW SalesDetailsView AS SELECT TOP (100) PERCENT SIDetails.ProductId, Product.Description,  Product.CategoryId, SIDetails.QtySold, Invoice.InvoiceDate, Invoice.UserName, SIDetails.TimeOfOrder, SIDetails.ShiftDate, CONVERT(VARCHAR(10),InvoiceDate,110) As FormattedDate FROM Product  RIGHT OUTER  JOIN SIDetails ON Product.ProductId = SIDetails.ProductId INNER JOIN Invoice ON SIDetails.InvoiceNo = Invoice.InvoiceNo ORDER BY Invoice.InvoiceDate", ConString);

            objData.ExcecuteQuery("ALTER View [SalesListDetailsView] as  SELECT top 100 percent Invoice.InvoiceNo  AS ID,Invoice.Paid,Invoice.Amount ,Invoice.IsComplete,  Invoice.InvoiceNo,Invoice.UserName,SIDetails.ShiftDate , CONVERT(VARCHAR(10),Invoice.InvoiceDate,110) as FormattedDate, count(sidetails.productid) ItemsOrdered FROM (Product RIGHT OUTER JOIN SIDetails ON Product.ProductId = SIDetails.ProductId) INNER JOIN Invoice ON sidetails.InvoiceNo = invoice.InvoiceNo group by  invoice.InvoiceNo, Invoice.InvoiceDate,Invoice.Paid, Invoice.IsComplete,Invoice.Amount, Invoice.UserName,  SIDetails.ShiftDate ORDER BY Invoice.InvoiceNo Desc;", ConString);

            // Void rows without a ShiftDate take their TransactionTime text.
            objData.ExcecuteQuery("update SIVoidDetails set shiftdate  = TransactionTime where shiftdate is null", ConString);
            objData.ExcecuteQuery("update SIVoidDetails set shiftdate  = TransactionTime where shiftdate = ''", ConString);

            // Shown even when statements above failed, since their errors were only logged.
            string CompleteMessage = "Hazel update is complete. " + Environment.NewLine + Environment.NewLine + "Current Version is  :.: " + Application.ProductVersion;

            MyMessageBox.ShowBox(CompleteMessage, "Success", BackgroundColour, false, wsdl, ButtonColour);

            // Written only after the whole sequence has run, however many statements failed.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings", "UpdateTables", "0");
        }
         
        /// <summary>
        /// Pure pass-through to the shared Functions helper.
        /// </summary>
        public string GetDataTableValue(DataTable dt, string FieldName, string FieldValue)
        {
            Functions f = new Functions();
            return f.GetDataTableValue(dt, FieldName, FieldValue);
        }

        /// <summary>
        /// Sets the form background from the BackColour registry value, stored as an OLE colour
        /// number, and then recolours child controls and buttons recursively.
        /// </summary>
        public void ApplyThemeSettings(Form frm, Color DefaultBackground, Color DefaultTextColour, Color DefaultButtonColour, string ConString)
        {
            string color = "";

            try
            {
                // A missing value makes GetValue return null, so ToString throws and the catch
                // leaves color as "".
                color = Registry.GetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings", "BackColour", null).ToString().Replace("Provider=SQLOLEDB.1;", "");
            }
            catch (Exception Ex)
            {
                WriteLog(" Exception BackColour not retrievable" + Ex.Message);
            }

            
            // An empty or non-numeric colour falls back to the DefaultBackground colour given.
            var BackGroundColour = int.TryParse(color, out int OleColour) ? System.Drawing.ColorTranslator.FromOle(OleColour) : DefaultBackground;

            // Buttons always get this fixed colour; the default colour arguments are not used for
            // them.
            Color ButtonColour = Color.Brown;

            frm.BackColor = BackGroundColour;

            UpdateColorControls(frm, BackGroundColour);

            UpdateButtons(frm, ButtonColour);


        }

        /// <summary>
        /// Walks the whole control tree. TextBoxes turn white; Button, Label, ListView, ComboBox,
        /// RadioButton and DateTimePicker keep their own colours; GroupBoxes take only the
        /// background; every other control takes the background with white text. Since `is` matches
        /// exact types and their subclasses, a CheckBox or MaskedTextBox (not derived from Button
        /// or TextBox) falls into the last group.
        /// </summary>
        public void UpdateColorControls(Control myControl, Color BackGroundColour)
        {
            foreach (Control child in myControl.Controls)
            {
                if (child is TextBox)
                {
                    child.BackColor = Color.White;
                }
                else if (!(
                    child is Button | child is Label | child is ListView | child is ComboBox | child is RadioButton | child is DateTimePicker))
                {
                    if (child is GroupBox)
                    {
                        child.BackColor = BackGroundColour;
                    }
                    else
                    {
                        child.BackColor = BackGroundColour;
                        child.ForeColor = Color.White;
                    }
                }

                // Recursion also enters the controls that were skipped above, so children of any
                // container are reached.
                UpdateColorControls(child, BackGroundColour);
            }
        }

        /// <summary>
        /// Recolours every Button, including subclasses, anywhere in the control tree except those
        /// whose name starts with "btnn" in any letter case; they keep their own colours.
        /// </summary>
        public void UpdateButtons(Control myControl, Color ButtonColour)
        {
            foreach (Control child in myControl.Controls)
            {
                if (child is Button)
                {
                    // Logs one line per button on every call, so theming a large form adds many
                    // lines to the log.
                    WriteLog(" control name " + child.Name + " Type? " + child.GetType().ToString());
                    if (!child.Name.ToLower().StartsWith("btnn"))
                    {
                        child.BackColor = ButtonColour;
                        child.ForeColor = Color.White;
                    }

                }

                UpdateButtons(child, ButtonColour);
            }
        }

        /// <summary>
        /// Searches Expenses with a LIKE '%value%' filter per field, so an empty filter matches any
        /// non-NULL value but still excludes rows where that column is NULL. ID matching is
        /// textual: "5" matches 5, 15 and 50. Amount has commas removed first, so "1000" matches
        /// "1,000.00". Any error returns null, without logging.
        /// </summary>
        public DataTable GetExpensesFromDT(string ID, string ExDate, string DateTo, string Description, string Amount, string Recipient, string PaymentType, string ConString)
        {
            try
            {
                string strSQL = "";

                clsData objData = new clsData();

                // An empty ExDate drops the date condition; a non-empty ExDate with DateTo
                // compares a range, and without DateTo it does a contains-match on the date text.
                if (ExDate == "")
                {
                    strSQL = "select * from Expenses with(nolock) where ID like '%' + @ID + '%'  and Description like '%' + @Description + '%' and Replace(Amount,',','') like '%' + @Amount + '%' and Recipient like '%' + @Recipient + '%' and PaymentType like '%' + @PaymentType + '%' order by ID Desc";

                }
                else
                {
                    if (DateTo != "")
                    {
                        // BETWEEN compares style-111 text (yyyy/mm/dd), so the range works only
                        // when ExDate and DateTo are written in that same zero-padded format.
                        strSQL = "select * from Expenses with(nolock) where ID like '%' + @ID + '%' and (CONVERT(nvarchar(30), CAST(ExDate AS datetime), 111) between @ExDate and @DateTo) and Description like '%' + @Description + '%' and Replace(Amount,',','') like '%' + @Amount + '%' and Recipient like '%' + @Recipient + '%' and PaymentType like '%' + @PaymentType + '%' order by ID Desc";
                    }
                    else
                    {
                        strSQL = "select * from Expenses with(nolock) where ID like '%' + @ID + '%' and (CONVERT(nvarchar(30), CAST(ExDate AS datetime), 111) like '%' + @ExDate + '%') and Description like '%' + @Description + '%' and Replace(Amount,',','') like '%' + @Amount + '%' and Recipient like '%' + @Recipient + '%' and PaymentType like '%' + @PaymentType + '%' order by ID Desc";
                    }

                }

                // Logs the SQL with its @ placeholders; the filter values are not written.
                WriteLog(" GetExpenses SQL : " + strSQL);

                // All seven parameters are always sent; the queries that do not use @ExDate or
                // @DateTo simply leave them unused.
                DataTable dt = objData.FillDataTable(strSQL, ConString,
                    new SqlParameter("@ID", ID ?? ""),
                    new SqlParameter("@ExDate", ExDate ?? ""),
                    new SqlParameter("@DateTo", DateTo ?? ""),
                    new SqlParameter("@Description", Description ?? ""),
                    new SqlParameter("@Amount", Amount ?? ""),
                    new SqlParameter("@Recipient", Recipient ?? ""),
                    new SqlParameter("@PaymentType", PaymentType ?? ""));

                return dt;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns stored flags into bool: null gives false, "true"/"false" in any case and "0"/"1"
        /// are handled directly, and anything else goes to bool.Parse, which accepts " True " with
        /// spaces but throws FormatException to the caller for values such as "yes".
        /// </summary>
        public bool CheckBool(string res)
        {
            if (res == null)
            {
                return false;
            }

            if (res.ToLower() == "true")
            {
                return true;
            }
            else if (res.ToLower() == "false")
            {
                return false;
            }
            else if (res == "0")
            {
                return false;
            }
            else if (res == "1")
            {
                return true;
            }
            else
            {
                return bool.Parse(res);
            }
        }

        /// <summary>
        /// Exact match on [User Name]; any error returns null instead of an empty table.
        /// </summary>
        public DataTable GetHazelUserDetailsDT(string UserName, string ConString)
        {
            try
            {
                clsData objData = new clsData();

                return objData.FillDataTable("select * from exk with(nolock) where [User Name] = @UserName", ConString, new SqlParameter("@UserName", UserName ?? ""));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Matches the Name column exactly with the given text, and returns null on error.
        /// </summary>
        public DataTable GetItemDetailsFromDescriptionDDT(string Description, string ConString)
        {
            try
            {
                clsData objData = new clsData();

                string strSQL = "select * from Product with(nolock) where Name = @Description";

                return (objData.FillDataTable(strSQL, ConString, new SqlParameter("@Description", Description ?? "")));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the query by concatenation, so ColumnName and TableName are used as identifiers
        /// and WhereClause is appended directly after the table name and must start with a space.
        /// Example: ("KeyValue", "SystemValues", " where KeyName = 'X'") gives "select KeyValue as
        /// Value from SystemValues where KeyName = 'X'". Returns the first row's trimmed value, or
        /// "" for no rows or any error.
        /// </summary>
        public string GetValueFromTable(string ColumnName, string TableName, string WhereClause, string ConString)
        {
            try
            {
                clsData objData = new clsData();

                string strSQL = "select " + ColumnName + " as Value from " + TableName + WhereClause;

                DataTable dt = objData.FillDataTable(strSQL, ConString);

                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Value"].ToString().Trim();
                }
                else
                    return "";

            }
            catch (Exception)
            {
                return "";
            }
        }

        public string FormatCurrencyACStyle(string Amount)
        {
            try
            {
                Decimal aDec = Decimal.Parse(Amount);
                // Three format sections: positive, negative and zero. 1234.5 gives "1,234.50",
                // -1234.5 gives "(1,234.50)", and 0 gives "0". Parsing and separators follow the
                // current culture, and unparseable input gives "0.00".
                return string.Format("{0:#,##0.00;(#,##0.00);0}", aDec);
            }
            catch (Exception)
            {
                return "0.00";
            }


        }

        public string FormatToTwoDecimalPlaces(Decimal Input)
        {
            // With no 0 placeholder the integer part can disappear: 3.456 gives "3.46", 0.5 gives
            // ".5", 12 gives "12" and 0 gives "".
            return string.Format("{0:.##}", Input);
        }

        public string FormatCurrencyUGStyle(string Amount)
        {
            try
            {
                Decimal aDec = Decimal.Parse(Amount);

                // No decimals: 1234.4 gives "1,234" and -1234.4 gives "(1,234)"; only the failure
                // path returns a value with decimals, "0.00".
                return string.Format("{0:#,##0;(#,##0);0}", aDec);
            }
            catch (Exception)
            {
                return "0.00";
            }
        }

        /// <summary>
        /// Returns the trimmed CategoryId for a product, or "" when the product is absent or the
        /// query fails.
        /// </summary>
        public string GetItemCategoryFromID(string ProductID, string conString)
        {
            try
            {
                DataTable dt = FillDataTable("select CategoryId from Product where ProductId = @ProductID", conString, new SqlParameter("@ProductID", ProductID ?? ""));

                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["CategoryId"].ToString().Trim();
                }
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the trimmed stored value for KeyName; if the key is missing, it inserts
        /// DefaultValue with ID Max(ID)+1 and returns DefaultValue. Once inserted, later calls
        /// return the stored value even if a different default is passed. The insert's status
        /// string is not checked, so DefaultValue is returned even when that insert failed, and any
        /// query exception also returns DefaultValue.
        /// </summary>
        public string GetSystemOption(string KeyName, string ConString, string DefaultValue, string HazelUserName)
        {
            try
            {
                DataTable dt = FillDataTable("Select KeyValue from SystemValues with(nolock) where  [KeyName] = @KeyName", ConString, new SqlParameter("@KeyName", KeyName ?? ""));

                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["KeyValue"].ToString().Trim();
                }
                else
                {
                    ExcecuteQuery("INSERT INTO [dbo].[SystemValues]([ID] ,[KeyName],[KeyValue])" +
                    "Values ((sELECT Max(ID)+1 FROM SystemValues), @KeyName, @DefaultValue)", ConString,
                    new SqlParameter("@KeyName", KeyName ?? ""), new SqlParameter("@DefaultValue", DefaultValue ?? ""));

                    return DefaultValue;
                }
            }
            catch (Exception)
            {
                return DefaultValue;
            }
        }

        /// <summary>
        /// Queues an email by inserting a row into the Email table with Status 'Wait4Service';
        /// nothing here sends it. The recipient name, comments and CC come from the Options table.
        /// </summary>
        public void WriteEmailsToDatabase(string EmailTo, string Subject, string EmailBody, string[] Attachments, string ConString)
        {
            try
            {
                // Write Email into the Mail Server table

                clsData objData = new clsData();

                // Get Folder path here

                string SystemPath = objData.GetValueFromTable("KeyValue", "SystemValues", " where KeyName = 'SharedSeverFolder'", ConString);

                // Names Attachment1 to Attachment10, so the insert fails on an Email table where
                // the upgrade has not yet added those columns.
                string SQLCommandEmail = @"INSERT INTO [dbo].[Email]([ToMail],[ToName],[ToCC],[ToBcc],[Subject],[Body],[Attachments],[Mode],[Status],[DateSent],[FromMail]
                                          ,[Comments],[UserName],[Attachment1],[Attachment2],[Attachment3],[Attachment4],[Attachment5],[Attachment6],[Attachment7],[Attachment8],[Attachment9],[Attachment10])
                                    VALUES
                                          (                                                   @ToMail,@ToName,@ToCC,@ToBcc,@Subject,@Body,@Attachments,@Mode,@Status,@DateSent,@FromMail,
                                           @Comments,@UserName,@Attachment1,@Attachment2,@Attachment3,@Attachment4,@Attachment5,@Attachment6,@Attachment7,@Attachment8,@Attachment9,@Attachment10)

";

                // Comments and ToName both take the same SMTPDefaultRecipientName option; the " "
                // argument means no WHERE clause, so the first Options row is used.
                string Comments = objData.GetValueFromTable("SMTPDefaultRecipientName", "Options", " ", ConString);
                string ToName = objData.GetValueFromTable("SMTPDefaultRecipientName", "Options", " ", ConString);
                string Cc = objData.GetValueFromTable("ToCC", "Options", " ", ConString);

                // Not wrapped in using: the close happens in both inner paths, and if Open itself
                // throws the outer catch logs the error and the connection is never opened.
                SqlConnection objConn = new SqlConnection(ConString);

                objConn.Open();

                SqlCommand objCommand = new SqlCommand(SQLCommandEmail, objConn);

                objCommand.Parameters.AddWithValue("@ToMail", EmailTo);
                objCommand.Parameters.AddWithValue("@ToName", ToName);
                objCommand.Parameters.AddWithValue("@ToCC", Cc);
                objCommand.Parameters.AddWithValue("@ToBcc", "");
                objCommand.Parameters.AddWithValue("@Subject", Subject);
                objCommand.Parameters.AddWithValue("@Body", EmailBody);
                objCommand.Parameters.AddWithValue("@Attachments", "");
                objCommand.Parameters.AddWithValue("@Mode", "");
                objCommand.Parameters.AddWithValue("@Status", "Wait4Service");
                objCommand.Parameters.AddWithValue("@DateSent", "");
                objCommand.Parameters.AddWithValue("@FromMail", "");
                objCommand.Parameters.AddWithValue("@Comments", Comments);
                objCommand.Parameters.AddWithValue("@UserName", "");

                objCommand.Parameters.AddWithValue("@Attachment1", "");
                objCommand.Parameters.AddWithValue("@Attachment2", "");
                objCommand.Parameters.AddWithValue("@Attachment3", "");
                objCommand.Parameters.AddWithValue("@Attachment4", "");
                objCommand.Parameters.AddWithValue("@Attachment5", "");
                objCommand.Parameters.AddWithValue("@Attachment6", "");
                objCommand.Parameters.AddWithValue("@Attachment7", "");
                objCommand.Parameters.AddWithValue("@Attachment8", "");
                objCommand.Parameters.AddWithValue("@Attachment9", "");
                objCommand.Parameters.AddWithValue("@Attachment10", "");
                objCommand.Parameters.AddWithValue("@SyncDirection", "UP");

                // An insert failure is logged separately from the outer setup failures, so the log
                // shows which stage went wrong.
                try
                {
                    objCommand.ExecuteNonQuery();

                    objConn.Close();
                }
                catch (Exception Ex)
                {
                    WriteLog(" Exception Adding EMail to Database, Exception : " + Ex.Message);
                    objConn.Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                WriteLog(" An error occurred while sending an email Notification.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Appends one line to a temp-folder log file whose name changes every hour, so each hour
        /// gets its own file. Any failure to write is swallowed, so logging can never break the
        /// caller.
        /// </summary>
        private void WriteLog(string Message)
        {
            try
            {
                string v = "1";

                StringBuilder sb = new StringBuilder(200);
                // DateTime.Now is written with no separator; callers' messages begin with a space
                // to keep them apart from the timestamp.
                sb.Append(DateTime.Now).Append(Message).Append(Environment.NewLine);

                StringBuilder filepath = new StringBuilder(80);
                // Builds "<temp><prefix> 1 1 <year> <day> <Mon> <HH> Log.txt"; since the day comes
                // before the month, an alphabetical file listing is not in time order.
                filepath = filepath.Append(Path.GetTempPath()).Append("Hazel 18.10 ").Append(v).Append(' ').Append(v).Append(' ').Append(DateTime.Now.Year.ToString()).Append(' ').Append(DateTime.Now.Day.ToString()).Append(' ').Append(DateTime.Now.ToString("MMM")).Append(' ').Append(DateTime.Now.ToString("HH")).Append(" Log.txt");

                File.AppendAllText(filepath.ToString(), sb.ToString());
            }
            catch (Exception)
            {
                
            }
        }

    }
}
