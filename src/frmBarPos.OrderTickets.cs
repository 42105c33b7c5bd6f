/*
 * Prints order tickets for the invoice's current round of ordering and lets the cashier take one
 * unit off a line of the open sale. The two print methods work the same way. Each one reads the
 * invoice's lines for lvTimeOfOrder from the sales-details view and writes an audit row. It then
 * loads a report layout that sits beside the executable and fills the viewer's parameters from the
 * Options table, the printer settings and the form's total boxes. Finally it prints to a printer
 * it chooses. One method prints the lines not flagged for the kitchen and the other prints the
 * kitchen lines. The minus handler edits the line in lvProd, deletes the stored detail rows once
 * the quantity reaches zero, and then totals the amount and VAT again from every line that
 * remains.
 */
using Priberex.Core;
using Priberex.DataServer;
using Hazel.Forms;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Hazel
{
    public partial class frmBarPos : System.Windows.Forms.Form
    {
        #region "Work Methods"

        /// <summary>
        /// Prints the ticket for the lines of InvoiceNo whose products are not marked as kitchen
        /// orders, limited to the round whose time of order equals lvTimeOfOrder. If no row
        /// matches, nothing is printed and no message appears.
        /// </summary>
        private void PrintCaptainOrderReport(string InvoiceNo, string Copies)
        {
            Priberex.Core.clsData Cls = new Priberex.Core.clsData();
            try
            {
                fyiReporting.RdlViewer.RdlViewer rdlViewer1 = new fyiReporting.RdlViewer.RdlViewer();
                // Rows are grouped per product and specification within the round. Commas are
                // removed from tamount and qtysold before the casts. For example, amounts
                // "1,200.00" and "600.00" with quantities 2 and 1 give Tamount1 1800.00 and
                // sellingprice 1800/3 = 600.00. The subquery leaves out every product whose
                // KitchenOrder is '1'.
                string query = "Select Sum(qtysold) as QtySoldAll,UserName, Specification, name productid, invoiceno, name, name description, " +
" Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)) ,  " +
" sellingprice = CAST(sum(cast(replace(tamount,',','') as decimal(18,2)))/sum(cast(replace(qtysold,',','') as decimal(18,2))) as numeric(18,2))  ," +
" sum(VATAmount) as VATAmount1,  SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where (ProductID not in(Select Product.ProductID from Product  WITH(NOLOCK) where KitchenOrder = '1')) and " +
"   invoiceno = '" + QuoteSqlText(InvoiceNo) + "'  AND TimeofOrder  = '" + QuoteSqlText(lvTimeOfOrder) + "' group by TimeOfOrder,Specification, UserName, name,  invoiceno, unitrate,  " +
"  sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid ";

                DataServer Ds = new DataServer();
                try
                {
                    // The audit insert sits in its own empty catch, so a failed audit write does
                    // not stop the ticket from printing.
                    Ds.ExcecuteQuery("INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)" +
                  "VALUES ('R','Outclearing','','Priberex Capture','','View Local Reports  to ',GETDATE(),'" + QuoteSqlText(HazelUserName) + "','','" + QuoteSqlText(Environment.MachineName) + "','" + QuoteSqlText(Environment.UserDomainName) + "','" + QuoteSqlText(MACAddress) + "','" + QuoteSqlText(iPAddress) + "','" + QuoteSqlText(BusinessName) + "')", false, HazelUserName, ConString);
                }
                catch (Exception)
                {
                }

                DataTable DtReport = Ds.FillDataTable(query, ConString);
                if (DtReport.Rows.Count != 0)
                {
                    // Every row shares the time of order because the query filters on it, so the
                    // first row is enough for the footer.
                    string timeOfOrder = DtReport.Rows[0]["TimeOfOrder"].ToString();

                    // The print form only hosts the viewer so it can be laid out. It is not shown
                    // here and is disposed once printing has finished.
                    frmPrintForm frm = new frmPrintForm(DtReport, wsdl, BackgroundColour, ButtonColour);
                    // The layout is looked up in the executable's folder. The folder path comes
                    // from removing the executable's file name from the assembly location.
                    Uri uri1 = new Uri(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "CaptainOrder.rdlc");
                    rdlViewer1.SourceFile = new System.Uri(uri1.AbsoluteUri);

                    string Slogan = Cls.GetValueFromTable("Slogan", "Options", "", ConString);
                    string Address1 = Cls.GetValueFromTable("Address1", "Options", "", ConString);
                    string Address2 = Cls.GetValueFromTable("Address2", "Options", "", ConString);

                    string CashierName = HazelUserName;
                    string ReportFooter3 = Cls.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    string ReportFooter5 = Cls.GetValueFromTable("ReportFooter", "Options", "", ConString);

                    string InvoiceFooter1 = Cls.GetValueFromTable("InvoiceFooter1", "Options", "", ConString);
                    // A non-empty value from the printer settings takes the place of the
                    // InvoiceFooter1 read from Options.
                    string sInvoiceFooter1 = GetPrinterSettings("InvoiceFooter1");
                    if (sInvoiceFooter1 != "")
                    {
                        InvoiceFooter1 = sInvoiceFooter1;
                    }

                    string sReportHeader = GetPrinterSettings("ReportHeader.txt");


                    // An empty Address2 becomes "..", so that header line is never blank on this
                    // ticket.
                    if (Address2 == "") { Address2 = ".."; }
                    if (sReportHeader == "") { sReportHeader = BusinessName; }
                    // The parameters form one string of &name=value pairs. The footers show the
                    // bill, payment and change exactly as they appear in the form's boxes.
                    // ReportFooter4 and ReportFooter5 both take the same Options ReportFooter
                    // value, and ReportHeader3 is the time of printing.
                    rdlViewer1.Parameters =
                        string.Format("&BankName={0}", sReportHeader) + "&ReportHeader=" + Slogan + "&ReportHeader1=" + InvoiceFooter1 + "&ReportHeader2=" + Address2
                    + "&ReportHeader3=" + System.DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") + "&ReportHeaderBarcode=Barcode&UserName=" + HazelUserName + "&InvoiceNumber=" + txtInvoiceNo.Text +
                    "&ReportFooter1=Total Bill : " + txtAmount.Text + "&ReportFooter2=Paid : " + txtPayments.Text + "&ReportFooter3=Change : " + txtChange.Text + "&ReportFooter4=" + ReportFooter3 + "&ReportFooter5=" + ReportFooter5 + "&ReportFooter6=Time Of Order " + timeOfOrder + "" +
                    "&ReportHeader7=" + CashierName + "" +
                    "&ApplicationName=Hazel&Logo=" + filePath;

                    WriteLog(" rdlview params c \n" + rdlViewer1.Parameters);
                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;

                    // The layout must declare a data set named "Data". The grouped query result is
                    // bound to it here.
                    rdlViewer1.Report.DataSets["Data"].SetData(DtReport);

                    rdlViewer1.HideRunButton();

                    // If the print form has no control named panel1, pnl is null and the next line
                    // throws. The outer catch then reports the error in a message box.
                    Panel pnl = frm.Controls.Find("panel1", true).FirstOrDefault() as Panel;

                    pnl.Dock = System.Windows.Forms.DockStyle.None;
                    pnl.Left = 0;

                    pnl.Top = 70;
                    pnl.Width = 1200;

                    rdlViewer1.ScrollMode = fyiReporting.RdlViewer.ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;

                    rdlViewer1.Width = pnl.Width;
                    rdlViewer1.ZoomMode = fyiReporting.RdlViewer.ZoomEnum.PageWidth;

                    rdlViewer1.Dock = DockStyle.Left;
                    // Rebuild runs after the parameters and data are set, so the report is
                    // produced with both in place.
                    rdlViewer1.Rebuild();
                    pnl.Controls.Add(rdlViewer1);
                    pnl.ResumeLayout(false);
                    frm.Text = "Sales Report From " + System.DateTime.Now.ToString("dd MMM yyyy") + " To " + System.DateTime.Now.ToString("dd MMM yyyy");
                    frm.Width = rdlViewer1.Width;

                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

                    // An empty name or "setperpc" (in any letter case) falls back to the default
                    // POS printer, or to the kitchen printer when that is empty too. Because the
                    // field itself is overwritten, later calls use the name chosen here.
                    if (CaptainOrderPrinterName == "" || CaptainOrderPrinterName.ToLower() == "setperpc")
                    {
                        if (DefaultPOSPrinterName != "")
                            CaptainOrderPrinterName = DefaultPOSPrinterName;
                        else
                            CaptainOrderPrinterName = KitchenOrderPrinterName;
                    }


                    pd.PrinterSettings.PrinterName = CaptainOrderPrinterName;

                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowWaitDialog = false;
                    rdlViewer1.ShowRunButton(false);

                    // Printing goes to the printer named in pd. The form is disposed only after a
                    // print call that did not throw.
                    rdlViewer1.Print(pd);
                    frm.Dispose();
                }
                else
                {
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while querying, building or printing is shown to the user under the
                // title "Print Report".
                MyMessageBox.ShowBox(ex.Message, "Print Report", BackgroundColour, false, wsdl, ButtonColour, 0, 0, 0, false);

            }
        }

        /// <summary>
        /// Prints the kitchen ticket for the same invoice and round. The flow matches the other
        /// ticket, but it uses the kitchen-flagged lines, its own layout file and its own rule for
        /// choosing a printer.
        /// </summary>
        private void PrintKitchenReport(string InvoiceNo, string Copies)
        {
            Priberex.Core.clsData Cls = new Priberex.Core.clsData();
            try
            {
                fyiReporting.RdlViewer.RdlViewer rdlViewer1 = new fyiReporting.RdlViewer.RdlViewer();


                // The filter uses the view's own KitchenOrder column rather than a product
                // subquery. Rows are also grouped by productid, so two products sharing a name
                // stay on separate lines.
                string query = "Select Sum(qtysold) as QtySoldAll, Specification, UserName, productid, invoiceno,name,  name description, " +
" Tamount1 = CAST(sum(cast(replace(tamount,',','') as decimal(18,2))) as numeric(18,2)) ,  " +
" sellingprice = CAST(sum(cast(replace(tamount,',','') as decimal(18,2)))/sum(cast(replace(qtysold,',','') as decimal(18,2))) as numeric(18,2))  ," +
" sum(VATAmount) as VATAmount1,  SChargeAmount, TrainingLevy, Void, VoidReason, TimeOfOrder, shiftdate from SIDetailsReportView WITH(NOLOCK) where KitchenOrder = '1' and " +
"   invoiceno = '" + QuoteSqlText(InvoiceNo) + "'  AND TimeofOrder  = '" + QuoteSqlText(lvTimeOfOrder) + "' group by TimeOfOrder,Specification,productid, name, UserName,  invoiceno, unitrate,  " +
"  sellingprice,  SChargeAmount, TrainingLevy, Void, VoidReason, shiftdate order by TimeOfOrder Asc, Specification Asc, name , productid ";

                DataServer Ds = new DataServer();
                try
                {
                    // As with the other ticket, an audit failure is swallowed so the kitchen
                    // ticket still prints.
                    Ds.ExcecuteQuery("INSERT INTO [Audit]([Type],[TableName],[PK],[FieldName],[OldValue],[NewValue],[UpdateDate],[UserName],[Information],[ComputerName],[RemoteHostName],MACAddress,IPAddress,CorporateName)" +
                  "VALUES ('R','Outclearing','','Priberex Capture','','View Local Reports  to ',GETDATE(),'" + QuoteSqlText(HazelUserName) + "','','" + QuoteSqlText(Environment.MachineName) + "','" + QuoteSqlText(Environment.UserDomainName) + "','" + QuoteSqlText(MACAddress) + "','" + QuoteSqlText(iPAddress) + "','" + QuoteSqlText(BusinessName) + "')", false, HazelUserName, ConString);
                }
                catch (Exception)
                {
                }

                DataTable DtReport = Ds.FillDataTable(query, ConString);
                if (DtReport.Rows.Count != 0)
                {
                    string timeOfOrder = DtReport.Rows[0]["TimeOfOrder"].ToString();

                    frmPrintForm frm = new frmPrintForm(DtReport, wsdl, BackgroundColour, ButtonColour);
                    Uri uri1 = new Uri(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "KitchenOrder.rdlc");
                    rdlViewer1.SourceFile = new System.Uri(uri1.AbsoluteUri);

                    string Slogan = Cls.GetValueFromTable("Slogan", "Options", "", ConString);
                    string Address1 = Cls.GetValueFromTable("Address1", "Options", "", ConString);
                    string Address2 = Cls.GetValueFromTable("Address2", "Options", "", ConString);
                    string CashierName = HazelUserName;
                    string ReportFooter3 = Cls.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    // On this ticket an empty Address2 becomes a single ".".
                    if (Address2 == "") { Address2 = "."; }
                    string ReportFooter5 = Cls.GetValueFromTable("ReportFooter", "Options", "", ConString);
                    string InvoiceFooter1 = Cls.GetValueFromTable("InvoiceFooter1", "Options", "", ConString);
                    string sInvoiceFooter1 = GetPrinterSettings("InvoiceFooter1");
                    if (sInvoiceFooter1 != "")
                    {
                        InvoiceFooter1 = sInvoiceFooter1;
                    }

                    string sReportHeader = GetPrinterSettings("ReportHeader.txt");
                    // When the printer settings give no report header, the business name is used
                    // as the BankName parameter.
                    if (sReportHeader == "") { sReportHeader = BusinessName; }

                    rdlViewer1.Parameters =
                        string.Format("&BankName={0}", sReportHeader) + "&ReportHeader=" + Slogan + "&ReportHeader1=" + InvoiceFooter1 + "&ReportHeader2=" + Address2
                    + "&ReportHeader3=" + System.DateTime.Now.ToString("yyyy/MMM/dd  HH:mm:ss") + "&ReportHeaderBarcode=Barcode&UserName=" + HazelUserName + "&InvoiceNumber=" + txtInvoiceNo.Text +
                    "&ReportFooter1=Total Bill : " + txtAmount.Text + "&ReportFooter2=Paid : " + txtPayments.Text + "&ReportFooter3=Change : " + txtChange.Text + "&ReportFooter4=" + ReportFooter3 + "&ReportFooter5=" + ReportFooter5 + "&ReportFooter6=Time Of Order " + timeOfOrder + "" +
                    "&ReportHeader7=" + CashierName + "" +
                    "&ApplicationName=Hazel&Logo=" + filePath;

                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowFindPanel = false;
                    rdlViewer1.Name = "rdlViewer1";
                    rdlViewer1.TabIndex = 0;
                    // The grouped rows are bound to the layout's "Data" data set before Rebuild,
                    // just as on the other ticket.
                    rdlViewer1.Report.DataSets["Data"].SetData(DtReport);
                    rdlViewer1.HideRunButton();

                    Panel pnl = frm.Controls.Find("panel1", true).FirstOrDefault() as Panel;

                    pnl.Dock = System.Windows.Forms.DockStyle.None;
                    pnl.Left = 0;
                    pnl.Top = 70;
                    pnl.Width = 1200;

                    rdlViewer1.ScrollMode = fyiReporting.RdlViewer.ScrollModeEnum.Continuous;
                    rdlViewer1.AutoSize = false;

                    rdlViewer1.Width = pnl.Width;
                    rdlViewer1.ZoomMode = fyiReporting.RdlViewer.ZoomEnum.PageWidth;
                    rdlViewer1.Dock = DockStyle.Left;
                    rdlViewer1.Rebuild();
                    pnl.Controls.Add(rdlViewer1);
                    pnl.ResumeLayout(false);
                    frm.Text = "Sales Report From " + System.DateTime.Now.ToString("dd MMM yyyy") + " To " + System.DateTime.Now.ToString("dd MMM yyyy");
                    frm.Width = rdlViewer1.Width;

                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

                    // Only the "setperpc" marker, in any letter case, triggers the fallback to the
                    // default POS printer. An empty kitchen printer name is kept as it is.
                    if (KitchenOrderPrinterName.ToLower() == "setperpc")
                        KitchenOrderPrinterName = DefaultPOSPrinterName;

                    pd.PrinterSettings.PrinterName = KitchenOrderPrinterName;

                    rdlViewer1.ShowParameterPanel = true;
                    rdlViewer1.ShowWaitDialog = false;
                    rdlViewer1.ShowRunButton(false);

                    // The ticket goes to the kitchen printer resolved above. That name stays in
                    // the field for later tickets.
                    rdlViewer1.Print(pd);
                    frm.Dispose();
                }
                else
                {
                }
            }
            catch (System.Exception ex)
            {
                MyMessageBox.ShowBox(ex.Message, "Print Kitchen Report", BackgroundColour, false, wsdl, ButtonColour, 0, 0, 0, false);

            }
        }

        /// <summary>
        /// Returns true when the text parses as a decimal once every comma has been removed. For
        /// example, "1,250.50" becomes "1250.50" and gives true, while "" or "abc" gives false. A
        /// null argument throws inside the try and also gives false.
        /// </summary>
        private bool IsNumeric(string text)
        {
            try
            {
                decimal.Parse(text.Replace(",", ""));
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one unit from the selected line after the user confirms. It then recomputes that
        /// line's amount and VAT, drops the line and its stored details once the quantity is zero
        /// or negative, and totals the invoice again. List columns used: 0 quantity, 1 product id,
        /// 3 unit price, 4 VAT flag, 5 VAT, 6 amount.
        /// </summary>
        private void btnMinus_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected and exactly one line in the list, that line is selected so
                // the button still works. With several lines and no selection, the index below
                // throws and the outer catch ends the handler quietly.
                if (lvProd.SelectedItems.Count == 0 & lvProd.Items.Count == 1)
                {
                    try
                    {
                        lvProd.Items[0].Selected = true;
                        lvProd.Select();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                string ProdID = lvProd.SelectedItems[0].SubItems[1].Text;
                // Key preview is turned off while the confirmation box is open. It is turned back
                // on at the end of the handler or in the outer catch.
                KeyPreview = false;
                string confirmResult = MyMessageBox.ShowBox("Remove this item " + ProdID + " ?", "Please Confirm", BackgroundColour, true, wsdl, ButtonColour, 0, 0, 0, false);
                // The message box returns "1" when the user confirms. Any other answer leaves the
                // line unchanged.
                if (confirmResult == "1")
                {
                    // For example, quantity 3 at unit price 250 becomes 2, and the amount becomes
                    // 500. If the VAT flag reads "True" and the rate is 16, the VAT column becomes
                    // 80. Otherwise the VAT column keeps its old value.
                    lvProd.SelectedItems[0].SubItems[0].Text = (decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text) - 1).ToString();
                    lvProd.SelectedItems[0].SubItems[6].Text = (decimal.Parse(lvProd.SelectedItems[0].SubItems[3].Text) * decimal.Parse(lvProd.SelectedItems[0].SubItems[0].Text)).ToString();
                    if (lvProd.SelectedItems[0].SubItems[4].Text == "True")
                        lvProd.SelectedItems[0].SubItems[5].Text = PriberexDs.FormatCurrencyACStyle((decimal.Parse(lvProd.SelectedItems[0].SubItems[6].Text) * hvCurrentVATRate / 100).ToString());
                    // Both "0" and "0.00" are checked because the decimal subtraction keeps the
                    // scale of the text. "1" minus 1 gives "0", while "1.00" minus 1 gives "0.00".
                    // The delete removes every SIDetails row for this product on the invoice, not
                    // only the rows for the current round.
                    if (lvProd.SelectedItems[0].SubItems[0].Text == "0" || lvProd.SelectedItems[0].SubItems[0].Text == "0.00")
                    {
                        foreach (System.Windows.Forms.ListViewItem lvitem2 in this.lvProd.SelectedItems)
                        {
                            this.lvProd.Items.Remove(lvitem2);
                            Priberex.Core.clsData Cls = new Priberex.Core.clsData();
                            Cls.ExcecuteQuery("Delete from SIDetails where ProductID = '" + QuoteSqlText(ProdID) + "' and InvoiceNo  = '" + QuoteSqlText(txtInvoiceNo.Text) + "'", ConString);
                        }
                    }

                    try
                    {
                        // After a removal above nothing is selected, so this index throws and the
                        // catch skips the step. int.Parse also rejects fractional text, so only
                        // whole negative quantities reach the removal.
                        if (int.Parse(lvProd.SelectedItems[0].SubItems[0].Text) < 0)
                        {
                            foreach (System.Windows.Forms.ListViewItem lvitem2 in this.lvProd.SelectedItems)
                            {
                                this.lvProd.Items.Remove(lvitem2);
                                Priberex.Core.clsData Cls = new Priberex.Core.clsData();
                                Cls.ExcecuteQuery("Delete from SIDetails where ProductID = '" + QuoteSqlText(ProdID) + "' and InvoiceNo  = '" + QuoteSqlText(txtInvoiceNo.Text) + "'", ConString);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }


                    // Totals are rebuilt from columns 6 and 5 of every remaining line, so they
                    // match the list after the edit or removal.
                    decimal totalAmount = 0;
                    decimal totalVAT = 0;
                    for (int i = 0; i < lvProd.Items.Count; i++)
                    {
                        totalAmount += decimal.Parse(lvProd.Items[i].SubItems[6].Text);
                        totalVAT += decimal.Parse(lvProd.Items[i].SubItems[5].Text);
                    }

                    txtAmount.Text = PriberexDs.FormatCurrencyACStyle(totalAmount.ToString());
                    txtVAT.Text = PriberexDs.FormatCurrencyACStyle(totalVAT.ToString());
                    // Setting DialogResult to None keeps the form open after the button is
                    // handled.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    KeyPreview = true;
                }
            }
            catch (System.Exception)
            {
                // Any failure, such as having no selected line, only turns key preview back on. No
                // message is shown.
                KeyPreview = true;

            }
        }
        #endregion
    }
}
