/*
 * Handles the main window's menu and toolbar commands for orders, login and help, and saves and
 * restores the layout of its MDI child windows as XML. Each order command first looks up the
 * logged-in user's row in RTUser and refuses the command when the matching right is "0". Amend and
 * withdraw commands then check which child window was last active, and either forward the click
 * through MenuItemClick or open the all-orders list instead. The fixed workspace methods all pick
 * their file from the currentWorkspace field, so it must be set before they run, and they store
 * positions as percentages of the size from evaluateRatio. The by-file-name variants store raw
 * pixels, and toolbar buttons swap images from the htIcons table that _initMouseHoverIcons fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using System.IO;
using System.Xml;
using TALRANIA.Net.FormChild;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        #region Menu Items Process
        // Market Event Click
        #region Market Event
        // -- send buying signal
        public void mnuitemBuyReg_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            // Select returns an empty array when no row matches, so a user id absent from RTUser
            // stops here before any right is read; only the first matching row is consulted below.
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // Rights are stored as strings and only the exact value "0" denies; any other value
            // lets the form open.
            if (userRow[0].OrderEntryBuy == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            // Opens child form number 9 through the shared form collection; the sell handler opens
            // 10 the same way after its own check.
            mFormCollection.DisplayForm(9);
        }

        private void mnuitemQuickOrder_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // Quick order opens only for users who hold every one of the five rights: buy entry,
            // sell entry, withdraw, and amend for both sides. A single "0" among them denies the
            // whole form.
            if (userRow[0].OrderEntrySell == "0" || userRow[0].OrderEntryBuy == "0" || userRow[0].WithdrawOrder == "0" ||
                    userRow[0].AmmendOrderBuy == "0" || userRow[0].AmmendOrderSell == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            // Form number 8 is reached only after all five rights pass.
            mFormCollection.DisplayForm(8);
        }

        // --ssend selling signal
        public void mnuitemSelReg_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // Only the sell-entry right is checked here, just as the buy handler checks only the
            // buy-entry right.
            if (userRow[0].OrderEntrySell == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            mFormCollection.DisplayForm(10);
        }

        /// <summary>
        /// Amend-by-hit first checks the amend right for the side in Program.BuySell. It then
        /// requires the order list (Form200) to be the last active child and the clipboard order
        /// mode to be one of the accepted codes. Only then does it forward the click with the page
        /// name set.
        /// </summary>
        private void mnuitem_AmendHit_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // Any value other than "B" in Program.BuySell, not only "S", is checked against the
            // sell-side amend right.
            if (Program.BuySell == "B")
            {
                if (userRow[0].AmmendOrderBuy == "0")
                {
                    show_warning_message_box("Access Denied!");
                    return;
                }
            }
            else
            {
                if (userRow[0].AmmendOrderSell == "0")
                {
                    show_warning_message_box("Access Denied!");
                    return;
                }
            }
      
                // When the order list is not the last active child, the all-orders menu item is
                // fired instead so an order can be picked there, and the amend does not go on.
                if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200")
                {
                    this.MenuItemClick(this.mnuitem_Allorder, new EventArgs());
                    return;
                }
           
                Form activeChild = Program.LastActiveForm;
                // With Form009 or Form010 active, the handler returns without any message.
                if ((activeChild != null && (activeChild.GetType() == typeof(Form009))) ||
               (activeChild != null && (activeChild.GetType() == typeof(Form010))))
                    return;
         
                if (activeChild.GetType() == typeof(Form200))
                {
                    // The order mode comes from the shared CommonClipBoard. The comparison is
                    // case-sensitive, so only o, O, E and B pass; e and b do not, and any other
                    // value shows the warning.
                    string orderMode = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.eOrderMode);
                    if (orderMode != "o" && orderMode != "O" && orderMode != "E" && orderMode != "B")
                    {
                        show_warning_message_box("Invalid Order Status!");
                        return;
                    }
                    // The page name is written before the click is forwarded, so the handler of
                    // mnuitem_AmendHit can read "AMDHIT" from the same clipboard.
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_PageName, "AMDHIT");

                    this.MenuItemClick(this.mnuitem_AmendHit, new EventArgs());
                }
            

        }

        // -- show amendment order panel for buying order
        public void mnuitemAmmendB_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // As in the hit variant, the right checked depends on Program.BuySell: "B" uses the
            // buy amend right, and anything else uses the sell amend right.
            if (Program.BuySell == "B")
            {
                if (userRow[0].AmmendOrderBuy == "0")
                {
                    show_warning_message_box("Access Denied!");
                    return;
                }
            }
            else
            {
                if (userRow[0].AmmendOrderSell == "0")
                {
                    show_warning_message_box("Access Denied!");
                    return;
                }
            }
            if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200")
                {
                    this.MenuItemClick(this.mnuitem_Allorder, new EventArgs());
                    return;
                }

                Form activeChild = Program.LastActiveForm;
                if ((activeChild != null && (activeChild.GetType() == typeof(Form009))) ||
               (activeChild != null && (activeChild.GetType() == typeof(Form010))))
                    return;
         
                if (activeChild.GetType() == typeof(Form200))
        {
                    // Without an order id in Program.OrderId, the handler returns with no warning.
                    if (String.IsNullOrEmpty(Program.OrderId))
                        return;

                    // The id goes through Convert.ToInt32 and back to a string, so "007" is
                    // matched as OrderID '7'. A non-numeric id throws FormatException here rather
                    // than returning.
                    S21DSet.OrderRow[] orderRow = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("OrderID = '" + Convert.ToInt32(Program.OrderId).ToString() + "'");
                    if (orderRow == null || orderRow.Length == 0)
                        return;

                    // Contains does a substring test on "BoOPE". The one-letter statuses B, o, O,
                    // P and E pass, as does a run such as "OP"; anything else returns without a
                    // message.
                    if ("BoOPE".Contains(orderRow[0].OrderStatus.Trim()) == false)
                        return;

                    // The side decides which menu item is fired. A BuySell value other than "B" or
                    // "S" passes the checks above but opens nothing.
                    if (Program.BuySell == "B")
                        this.MenuItemClick(this.mnuitem_AmmendB, new EventArgs());
                    else if (Program.BuySell == "S")
                        this.MenuItemClick(this.mnuItem_AmendSell, new EventArgs());
                }
            
        }

        // -- show amendment order panel for selling order
        private void mnuitemAmmendS_Click(object sender, EventArgs e)
        {
            // Only the Form009/Form010 guard applies here; no user-right or order checks run
            // before the sell amend item is fired.
            Form activeChild = Program.LastActiveForm;
            if ((activeChild != null && (activeChild.GetType() == typeof(Form009))) ||
                (activeChild != null && (activeChild.GetType() == typeof(Form010))))
                return;

            this.MenuItemClick(this.mnuItem_AmendSell, new EventArgs());
        }

        // -- show withdrawal order panel for buying/selling order
        public void mnuitemWithdraw_Click(object sender, EventArgs e)
        {
            // for invalid user - Added Date:11-July-2016
            S21DSet.RTUserRow[] userRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            // As in the other handlers, a user with no matching row is refused, and a row with
            // the withdraw right set to "0" is denied.
            if (userRow == null || userRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            // Only the withdraw right is consulted; the amend and entry rights play no part here.
            if (userRow[0].WithdrawOrder == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }
            // && binds tighter than ||, so this reads as: no last active form, or one that is
            // neither Form200 nor Form021. Withdraw proceeds from either of those two forms, and
            // otherwise the all-orders list is opened.
            if (Program.LastActiveForm == null || Program.LastActiveForm.Name != "Form200" && Program.LastActiveForm.Name != "Form021")
            {
                this.MenuItemClick(this.mnuitem_Allorder, new EventArgs());
                return;
            }
            this.MenuItemClick(this.mnuitem_Withdraw, new EventArgs());
        }

        // -- show all orders List
        private void mnuitemAllorder_Click(object sender, EventArgs e)
        {
            // Passes the all-orders menu item itself as sender to MenuItemClick, the same call the
            // amend and withdraw handlers make as their fallback.
            this.MenuItemClick(this.mnuitem_Allorder, new EventArgs());
        }

        // -- For ESC click
        private void mnuitemExit_Click(object sender, EventArgs e)
        {
            // Closes the main form itself, not just the active child.
            this.Close();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the last active child window. The comparison with this stops the main
            // form from closing itself when it is recorded as last active.
            if (e.KeyCode == Keys.Escape)
            {
                Form LastActiveForm = Program.LastActiveForm;
                if (LastActiveForm != null && LastActiveForm != this)
                    LastActiveForm.Close();
            }
        }

        /// <summary>
        /// Click RESEND
        /// </summary>
        private void mnuResend_Click(object sender, EventArgs e)
        {
            // Resend is forwarded to MenuItemClick without any user-right check.
            this.MenuItemClick(this.mnuitem_Resend, new EventArgs());
        }
        #endregion

        #region Help
        private void mnuItem_About_Click(object sender, EventArgs e)
        {
            // The About form gets this form's own MdiParent rather than this form. The PIN and
            // change-PIN forms below use this as their parent.
            frmAbout frm = new frmAbout();
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion

        #region Workspace Menu
        private void mnuitemWorkspace_Click(object sender, EventArgs e)
        {
            // Saving always goes into slot 6, whichever slot was loaded. currentWorkspace stays at
            // Workspace6 afterwards, so later slot-based calls use that file until a toolbar
            // button changes it.
            currentWorkspace = WorkspaceState.Workspace6;
            SaveWorkspace();
        }
        #endregion


        #region Login and Out
        private void mnuitemLogin_Click(object sender, EventArgs e)
        {
           // A red foreground on the real-time status label is taken as the disconnected state,
           // and login is refused.
           if (tsRTStatus.ForeColor == Color.Red)
            {
                MessageBox.Show("Server Disconnected, Login Failed !");
                return;
            }
            else
            {
                // Login is also refused until the portfolio reports through IsHasAllData that all
                // its data is present.
                if (!portfolio.IsHasAllData)
                {
                    MessageBox.Show("Your portfolio data is not ready please wait, Login Failed !");
                    return;
                }
                else
                {
                    // The PIN form opens as a child of this window. The state change and menu
                    // toggle are done in LogPinSucess, not here.
                    FormLogOnPIN formLogOnPIN = new FormLogOnPIN();
                    formLogOnPIN.MdiParent = this;
                    formLogOnPIN.Show();
                }
            }
        }

        public void LogPinSucess()
        {
            // Sets the login state and flips the two menu items so that only Logout is enabled;
            // mnuitemLogout_Click reverses both.
            Program.PINState = Program.ePINState.eStLogin;
            mnuitem_Login.Enabled = false;
            mnuitem_Logout.Enabled = true;
        }

        private void mnuitemLogout_Click(object sender, EventArgs e)
        {
            // Logging out only changes the local PIN state and the two menu items.
            Program.PINState = Program.ePINState.eStLogoff;
            mnuitem_Login.Enabled = true;
            mnuitem_Logout.Enabled = false;

        }
        #endregion

        #region Transaction Method
        // ------------
        // Show Warning
        // ------------
        private static void show_warning_message_box(string message)
        {
            // MessageBoxOptions.RightAlign right-aligns the message text. The order handlers'
            // warnings use this helper, while the login handler calls MessageBox.Show directly.
            MessageBox.Show(message, "Warning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
        }

        // escapes a value for use inside a quoted DataTable filter expression
        private static string EscapeFilterValue(string value)
        {
            // DataTable filter strings delimit literals with single quotes, and a quote inside a
            // value is written as two, so ab'c becomes ab''c. A null stays null, which the
            // concatenation in the callers turns into ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion



        private void mnuitemChangePin_Click(object sender, EventArgs e)
        {
            // Opens Form002 under this window; Form002 is one of the names CloseForm keeps out of
            // saved slot layouts.
            Form002 chgPinID = new Form002();
            chgPinID.MdiParent = this;
            chgPinID.Show();
        }

        #endregion


        #region WORKSPACE
        /// <summary>
        /// Maps currentWorkspace to workspace1.xml through workspace6.xml by plain concatenation
        /// with Program.TempsPath, so that path has to end with a directory separator. Any other
        /// state returns null, which SaveWorkspace and LoadWorkspace use without a check.
        /// </summary>
        private XmlDocument getWorkspaceFile()
        {
            string WorkspaceFile;
            switch (currentWorkspace)
            {
                case WorkspaceState.Workspace1:
                    WorkspaceFile = Program.TempsPath + @"workspace1.xml";
                    break;
                case WorkspaceState.Workspace2:
                    WorkspaceFile = Program.TempsPath + @"workspace2.xml";
                    break;
                case WorkspaceState.Workspace3:
                    WorkspaceFile = Program.TempsPath + @"workspace3.xml";
                    break;
                case WorkspaceState.Workspace4:
                    WorkspaceFile = Program.TempsPath + @"workspace4.xml";
                    break;
                case WorkspaceState.Workspace5:
                    WorkspaceFile = Program.TempsPath + @"workspace5.xml";
                    break;
                case WorkspaceState.Workspace6:
                    WorkspaceFile = Program.TempsPath + @"workspace6.xml";
                    break;
                default:
                    return null;
            }

            XmlDocument xdoc = new XmlDocument();
            // A missing file yields a document holding only an empty WORKSPACE root, so
            // LoadWorkspace finds a root element and restores no windows from it.
            if (File.Exists(WorkspaceFile))
                xdoc.Load(WorkspaceFile);
            else
            {
                XmlElement xroot = xdoc.CreateElement("WORKSPACE");
                xdoc.AppendChild(xroot);
            }
            return xdoc;
        }

        private void saveWorkspaceFile(XmlDocument xdoc)
        {
            string WorkspaceFile;
            // Uses the same slot-to-file mapping as getWorkspaceFile, and the two switches must
            // stay in step or a layout would be written to one file and read from another. For any
            // other state nothing is written.
            switch (currentWorkspace)
            {
                case WorkspaceState.Workspace1:
                    WorkspaceFile = Program.TempsPath + @"workspace1.xml";
                    break;
                case WorkspaceState.Workspace2:
                    WorkspaceFile = Program.TempsPath + @"workspace2.xml";
                    break;
                case WorkspaceState.Workspace3:
                    WorkspaceFile = Program.TempsPath + @"workspace3.xml";
                    break;
                case WorkspaceState.Workspace4:
                    WorkspaceFile = Program.TempsPath + @"workspace4.xml";
                    break;
                case WorkspaceState.Workspace5:
                    WorkspaceFile = Program.TempsPath + @"workspace5.xml";
                    break;
                case WorkspaceState.Workspace6:
                    WorkspaceFile = Program.TempsPath + @"workspace6.xml";
                    break;
                default:
                    return;
            }

            // XmlDocument.Save overwrites an existing file at that path.
            xdoc.Save(WorkspaceFile);
        }

        //save workspace to .xml file
        private void SaveWorkspace()
        {
            // The file is loaded only to be cleared by RemoveAll, so the saved result holds just
            // the windows open now.
            XmlDocument xdoc = getWorkspaceFile();
            xdoc.RemoveAll();

            // Positions are stored as integer percentages of this size. A Top of 305 with a height
            // of 1000 is written as 30, because integer division truncates; a zero width or height
            // here would throw DivideByZeroException.
            Size ratio = evaluateRatio();
            XmlElement xroot = xdoc.CreateElement("WORKSPACE");
            xdoc.AppendChild(xroot);

            for (int i = 0; i < MdiChildren.Length; i++)
            {
                // Windows named in CloseForm, and hidden windows, are left out of the layout.
                if (CloseForm(MdiChildren[i].Name) || !MdiChildren[i].Visible)
                    continue;

                // A minimized child is restored first so that the bounds read below are its normal
                // size rather than the minimized one. It stays restored afterwards.
                if (MdiChildren[i].WindowState == FormWindowState.Minimized)
                    MdiChildren[i].WindowState = FormWindowState.Normal;

                // Each child becomes an element named after the form. LoadWorkspace later reads
                // the last three characters of that name as the form number, so Form123 gives 123.
                XmlElement child = xdoc.CreateElement(MdiChildren[i].Name, "");
                child.SetAttribute("Top", ((MdiChildren[i].Top * 100) / ratio.Height).ToString());
                child.SetAttribute("Left", ((MdiChildren[i].Left * 100) / ratio.Width).ToString());
                child.SetAttribute("Height", ((MdiChildren[i].Height * 100) / ratio.Height).ToString());
                child.SetAttribute("Width", ((MdiChildren[i].Width * 100) / ratio.Width).ToString());
                xroot.AppendChild(child);
            }

            saveWorkspaceFile(xdoc);
        }

        //Load workspace from .xml file
        private void LoadWorkspace()
        {
            // Closes every current child, then rebuilds the windows from the slot's file. Ordinary
            // forms are opened by number, while Form600 entries are collected first and matched to
            // Form600.Form600List afterwards.
            XmlDocument xdoc = getWorkspaceFile();
            List<Rectangle> TieableRect = new List<Rectangle>();
            Size ratio = evaluateRatio();

            List<Form> childlist = new List<Form>(MdiChildren);
            for (int i = 0; i < childlist.Count; i++)
            {
                childlist[i].Close();
            }

            // ChildNodes[0] is cast to XmlElement, so the file's first node must be the WORKSPACE
            // element. A leading XML declaration or comment node would fail the cast.
            XmlElement xroot = (XmlElement)xdoc.ChildNodes[0];
            for (int i = 0; i < xroot.ChildNodes.Count; i++)
            {
                XmlElement xchild = (XmlElement)xroot.ChildNodes[i];
                if (xchild.Name == "Form600")
                {
                    int top, left, height, width;
                    // Stored percentages are scaled back by the current ratio. A stored Top of 30
                    // with a height of 800 gives 240, so layouts follow a change in that size.
                    top = Convert.ToInt32(xchild.GetAttribute("Top")) * ratio.Height / 100;
                    left = Convert.ToInt32(xchild.GetAttribute("Left")) * ratio.Width / 100;
                    height = Convert.ToInt32(xchild.GetAttribute("Height")) * ratio.Height / 100;
                    width = Convert.ToInt32(xchild.GetAttribute("Width")) * ratio.Width / 100;
                    TieableRect.Add(new Rectangle(left, top, width, height));
                }
                else
                {
                    Form newForm;
                    // DisplayForm receives the number taken from the last three characters of the
                    // element name. A tail that is not numeric throws here, outside the try below.
                    newForm = mFormCollection.DisplayForm(Convert.ToInt32(xchild.Name.Substring(xchild.Name.Length - 3, 3)));
                    try 
                    {
                        // Any exception while applying these bounds is caught and ignored, and the
                        // loop moves on to the next element.
                        newForm.Top = Convert.ToInt32(xchild.GetAttribute("Top")) * ratio.Height / 100;
                        newForm.Left = Convert.ToInt32(xchild.GetAttribute("Left")) * ratio.Width / 100;
                        newForm.Height = Convert.ToInt32(xchild.GetAttribute("Height")) * ratio.Height / 100;
                        newForm.Width = Convert.ToInt32(xchild.GetAttribute("Width")) * ratio.Width / 100;
                    }
                    catch { }
                }
            }

            // Saved Form600 rectangles are applied in order to the existing entries of
            // Form600.Form600List, and each entry that receives one is made visible.
            for (int i = 0; i < TieableRect.Count; i++)
            {
                if (i < Form600.Form600List.Count)
	            {
                    Form600.Form600List[i].Top = TieableRect[i].Top;
                    Form600.Form600List[i].Left = TieableRect[i].Left;
                    Form600.Form600List[i].Width = TieableRect[i].Width;
                    Form600.Form600List[i].Height = TieableRect[i].Height;
                    Form600.Form600List[i].Visible = true;
	            }
            }
            // Surplus list entries are hidden, not closed. With 3 entries and 1 saved rectangle,
            // entries 1 and 2 become invisible.
            if (Form600.Form600List.Count > TieableRect.Count)
            {
                int dif = Form600.Form600List.Count - TieableRect.Count;
                for (int i = 0; i < dif; i++)
                    Form600.Form600List[TieableRect.Count + i].Visible = false;
            }
            else if (Form600.Form600List.Count < TieableRect.Count)
            {
                // Missing windows are created through DisplayForm(600). start begins at the list's
                // count, so the new windows take the remaining rectangles in order: with 1 entry
                // and 3 rectangles, two new windows get rectangles 1 and 2.
                int dif = TieableRect.Count - Form600.Form600List.Count;
                int start = Form600.Form600List.Count;
                for (int i = 0; i < dif; i++)
                {
                    Form newForm;
                    newForm = mFormCollection.DisplayForm(600);
                    newForm.Top = Convert.ToInt32(TieableRect[start].Top);
                    newForm.Left = Convert.ToInt32(TieableRect[start].Left);
                    newForm.Height = Convert.ToInt32(TieableRect[start].Height);
                    newForm.Width = Convert.ToInt32(TieableRect[start].Width);
                    start++;
                }
            }
            // Writes the document back to the slot file; when the file was missing, this creates
            // it with an empty root.
            saveWorkspaceFile(xdoc);
        }

        /// <summary>
        /// Returns true for the fixed set of form names that SaveWorkspace skips. The name is
        /// upper-cased first, so Form001 and FORM001 match alike.
        /// </summary>
        private bool CloseForm(string FormName)
        {
            FormName = FormName.ToUpper();
            switch (FormName)
            {
                case "FORM001": return true ; 
                case "FORM002": return true;
                case "FORM003": return true;
                case "FORM011": return true;
                case "FORM012": return true;
                case "FORMLOGONPIN": return true;
                case "FORM999": return true;
                case "FORMDISCLAIMERSMART": return true;
                default: return false;
            }
        }

        //mouse hover icons
        private void _initMouseHoverIcons()
        {
            // Keys are the button name plus _normal, _hover or _click. Hashtable.Add throws on a
            // duplicate key, so every button listed needs a distinct Name; each call builds a new
            // table.
            htIcons = new Hashtable();
            htIcons.Add(tsButton_Buy.Name + "_normal", Resources.buy_normal);
            htIcons.Add(tsButton_Buy.Name + "_hover", Resources.buy_hover);
            htIcons.Add(tsButton_Buy.Name + "_click", Resources.buy_click);
            htIcons.Add(tsButton_Sell.Name + "_normal", Resources.sell_normal);
            htIcons.Add(tsButton_Sell.Name + "_hover", Resources.sell_hover);
            htIcons.Add(tsButton_Sell.Name + "_click", Resources.sell_click);
            htIcons.Add(tsButton_QOrder.Name + "_normal", Resources.qorder_normal);
            htIcons.Add(tsButton_QOrder.Name + "_hover", Resources.qorder_hover);
            htIcons.Add(tsButton_QOrder.Name + "_click", Resources.qorder_click);
            htIcons.Add(tsButton_Amend.Name + "_normal", Resources.amd_normal);
            htIcons.Add(tsButton_Amend.Name + "_hover", Resources.amd_hover);
            htIcons.Add(tsButton_Amend.Name + "_click", Resources.amd_click);
            htIcons.Add(tsButton_AmendHit.Name + "_normal", Resources.amdhit_normal);
            htIcons.Add(tsButton_AmendHit.Name + "_hover", Resources.amdhit_hover);
            htIcons.Add(tsButton_AmendHit.Name + "_click", Resources.amdhit_click);
            htIcons.Add(tsButton_Withdraw.Name + "_normal", Resources.wdr_normal);
            htIcons.Add(tsButton_Withdraw.Name + "_hover", Resources.wdr_hover);
            htIcons.Add(tsButton_Withdraw.Name + "_click", Resources.wdr_click);
            htIcons.Add(tsButton_Portfolio.Name + "_normal", Resources.portfolio_normal);
            htIcons.Add(tsButton_Portfolio.Name + "_hover", Resources.portfolio_hover);
            htIcons.Add(tsButton_Portfolio.Name + "_click", Resources.portfolio_click);
            htIcons.Add(tsButton_StockView.Name + "_normal", Resources.stockview_normal);
            htIcons.Add(tsButton_StockView.Name + "_hover", Resources.stockview_hover);
            htIcons.Add(tsButton_StockView.Name + "_click", Resources.stockview_click);
            htIcons.Add(tsButton_OrderList.Name + "_normal", Resources.orderlist_normal);
            htIcons.Add(tsButton_OrderList.Name + "_hover", Resources.orderlist_hover);
            htIcons.Add(tsButton_OrderList.Name + "_click", Resources.orderlist_click);
            htIcons.Add(tsButton_OrderSend.Name + "_normal", Resources.ordersend_normal);
            htIcons.Add(tsButton_OrderSend.Name + "_hover", Resources.ordersend_hover);
            htIcons.Add(tsButton_OrderSend.Name + "_click", Resources.ordersend_click);
            htIcons.Add(tsButton_TradeList.Name + "_normal", Resources.tradelist_normal);
            htIcons.Add(tsButton_TradeList.Name + "_hover", Resources.tradelist_hover);
            htIcons.Add(tsButton_TradeList.Name + "_click", Resources.tradelist_click);
            htIcons.Add(tsButton_Chart.Name + "_normal", Resources.chart_normal);
            htIcons.Add(tsButton_Chart.Name + "_hover", Resources.chart_hover);
            htIcons.Add(tsButton_Chart.Name + "_click", Resources.chart_click);
            htIcons.Add(tsButton_News.Name + "_normal", Resources.news_normal);
            htIcons.Add(tsButton_News.Name + "_hover", Resources.news_hover);
            htIcons.Add(tsButton_News.Name + "_click", Resources.news_click);
            htIcons.Add(tsButton_LiveTrade.Name + "_normal", Resources.livetrade_normal);
            htIcons.Add(tsButton_LiveTrade.Name + "_hover", Resources.livetrade_hover);
            htIcons.Add(tsButton_LiveTrade.Name + "_click", Resources.livetrade_click);
            htIcons.Add(tsButton_Top20.Name + "_normal", Resources.top20_normal);
            htIcons.Add(tsButton_Top20.Name + "_hover", Resources.top20_hover);
            htIcons.Add(tsButton_Top20.Name + "_click", Resources.top20_click);
            htIcons.Add(tsButton_Research.Name + "_normal", Resources.researchNew_normal);
            htIcons.Add(tsButton_Research.Name + "_hover", Resources.researchNew_hover);
            htIcons.Add(tsButton_Research.Name + "_click", Resources.researchNew_click);
            htIcons.Add(tsButton_StockSignal.Name + "_normal", Resources.signal_normal);
            htIcons.Add(tsButton_StockSignal.Name + "_hover", Resources.signal_hover);
            htIcons.Add(tsButton_StockSignal.Name + "_click", Resources.signal_click);
            htIcons.Add(tsButton_Wsp1.Name + "_normal", Resources.wsp1_normal);
            htIcons.Add(tsButton_Wsp1.Name + "_hover", Resources.wsp1_hover);
            htIcons.Add(tsButton_Wsp1.Name + "_click", Resources.wsp1_click);
            htIcons.Add(tsButton_Wsp2.Name + "_normal", Resources.wsp2_normal);
            htIcons.Add(tsButton_Wsp2.Name + "_hover", Resources.wsp2_hover);
            htIcons.Add(tsButton_Wsp2.Name + "_click", Resources.wsp2_click);
            htIcons.Add(tsButton_Wsp3.Name + "_normal", Resources.wsp3_normal);
            htIcons.Add(tsButton_Wsp3.Name + "_hover", Resources.wsp3_hover);
            htIcons.Add(tsButton_Wsp3.Name + "_click", Resources.wsp3_click);
        }

        private void toolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // The three mouse handlers do nothing until _initMouseHoverIcons has built the table.
            if (htIcons == null) return;
            try
            {
                Toolbar.Cursor = Cursors.Hand;
                ToolStripButton tsbutton = (ToolStripButton)sender;
                // A key missing from the table makes the Hashtable indexer return null, which
                // clears the button image.
                tsbutton.Image = (Image)htIcons[tsbutton.Name + "_hover"];
                // \r splits the label into two lines: the upper-cased button text, then "Buka"
                // followed by the tooltip text.
                lblToolTipsIcon.Text = tsbutton.Text.ToUpper() + "\rBuka " + tsbutton.ToolTipText;
            }
            catch { }
        }

        private void toolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                Toolbar.Cursor = Cursors.Default;
                ToolStripButton tsbutton = (ToolStripButton)sender;
                // Restores the normal image and clears the label text set on mouse enter.
                tsbutton.Image = (Image)htIcons[tsbutton.Name + "_normal"];
                lblToolTipsIcon.Text = "";
            }
            catch { }
        }

        private void toolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                Toolbar.Cursor = Cursors.Default;
                ToolStripButton tsbutton = (ToolStripButton)sender;
                // Shows the pressed image, and the cursor goes back to default while the button is
                // held.
                tsbutton.Image = (Image)htIcons[tsbutton.Name + "_click"];
            }
            catch { }
        }

        //Main menu
        private void menu_MouseEnter(object sender, EventArgs e)
        {
            // The main menu shows a hand cursor while hovered, like the toolbar buttons.
            MainMenu.Cursor = Cursors.Hand;
        }

        private void menu_MouseLeave(object sender, EventArgs e)
        {
            MainMenu.Cursor = Cursors.Default;
        }

        #endregion

        #region MULTIPLE WORKSPACE
        //save workspace to .xml file
        private void SaveWorkspaceByFileName(string sName)
        {
            // Unlike SaveWorkspace, every MDI child is written, including hidden ones and those
            // CloseForm lists. Positions are raw pixels rather than percentages, so they come back
            // unscaled.
            XmlDocument xdoc = getWorkspaceFileByFileName(sName);
            xdoc.RemoveAll();
            
            XmlElement xroot = xdoc.CreateElement("WORKSPACE");
            xdoc.AppendChild(xroot);

            for (int i = 0; i < MdiChildren.Length; i++)
            {
                XmlElement child = xdoc.CreateElement(MdiChildren[i].Name, "");
                child.SetAttribute("Top", MdiChildren[i].Top.ToString());
                child.SetAttribute("Left", MdiChildren[i].Left.ToString());
                child.SetAttribute("Height", MdiChildren[i].Height.ToString());
                child.SetAttribute("Width", MdiChildren[i].Width.ToString());
                xroot.AppendChild(child);
            }
            
            // sName is used as the full file path, not as a name under Program.TempsPath.
            xdoc.Save(sName);
        }

        private XmlDocument getWorkspaceFileByFileName(String workspaceFile)
        {
            XmlDocument xdoc = new XmlDocument();
            // Same fallback as getWorkspaceFile: a missing file gives a document holding only an
            // empty WORKSPACE root.
            if (File.Exists(workspaceFile))
            {
                xdoc.Load(workspaceFile);
            }
            else
            {
                XmlElement xroot = xdoc.CreateElement("WORKSPACE");
                xdoc.AppendChild(xroot);
            }
            return xdoc;
        }

        //Load workspace from .xml file
        private void LoadWorkspaceByFileName(string sName)
        {
            XmlDocument xdoc = getWorkspaceFileByFileName(sName);
            List<Rectangle> TieableRect = new List<Rectangle>();
            List<Form> childlist = new List<Form>(MdiChildren);
            for (int i = 0; i < childlist.Count; i++)
            {
                // Form600 windows are kept open here, unlike LoadWorkspace, which closes every
                // child; all other children are closed before the file is read.
                if (childlist[i].GetType() != typeof(Form600))
                    childlist[i].Close();
            }

            XmlElement xroot = (XmlElement)xdoc.ChildNodes[0];
            for (int i = 0; i < xroot.ChildNodes.Count; i++)
            {
                XmlElement xchild = (XmlElement)xroot.ChildNodes[i];
                if (xchild.Name == "Form600")
                {
                    int top, left, height, width;
                    // Values are read back as pixels with no scaling, matching
                    // SaveWorkspaceByFileName.
                    top = Convert.ToInt32(xchild.GetAttribute("Top"));
                    left = Convert.ToInt32(xchild.GetAttribute("Left"));
                    height = Convert.ToInt32(xchild.GetAttribute("Height"));
                    width = Convert.ToInt32(xchild.GetAttribute("Width"));
                    TieableRect.Add(new Rectangle(left, top, width, height));
                }
                else
                {
                    Form newForm;
                    newForm = mFormCollection.DisplayForm(Convert.ToInt32(xchild.Name.Substring(xchild.Name.Length - 3, 3)));
                    // No try wraps these assignments, so a missing or non-numeric attribute throws
                    // and stops the load part-way.
                    newForm.Top = Convert.ToInt32(xchild.GetAttribute("Top"));
                    newForm.Left = Convert.ToInt32(xchild.GetAttribute("Left"));
                    newForm.Height = Convert.ToInt32(xchild.GetAttribute("Height"));
                    newForm.Width = Convert.ToInt32(xchild.GetAttribute("Width"));
                }
            }

            // The Form600 matching is the same as in LoadWorkspace: rectangles go to existing
            // entries in order, extra entries are hidden, and missing windows are created.
            for (int i = 0; i < TieableRect.Count; i++)
            {
                if (i < Form600.Form600List.Count)
                {
                    Form600.Form600List[i].Top = TieableRect[i].Top;
                    Form600.Form600List[i].Left = TieableRect[i].Left;
                    Form600.Form600List[i].Width = TieableRect[i].Width;
                    Form600.Form600List[i].Height = TieableRect[i].Height;
                    Form600.Form600List[i].Visible = true;
                }
            }
            if (Form600.Form600List.Count > TieableRect.Count)
            {
                int dif = Form600.Form600List.Count - TieableRect.Count;
                for (int i = 0; i < dif; i++)
                    Form600.Form600List[TieableRect.Count + i].Visible = false;
            }
            else if (Form600.Form600List.Count < TieableRect.Count)
            {
                int dif = TieableRect.Count - Form600.Form600List.Count;
                int start = Form600.Form600List.Count;
                for (int i = 0; i < dif; i++)
                {
                    Form newForm;
                    newForm = mFormCollection.DisplayForm(600);
                    newForm.Top = Convert.ToInt32(TieableRect[start].Top);
                    newForm.Left = Convert.ToInt32(TieableRect[start].Left);
                    newForm.Height = Convert.ToInt32(TieableRect[start].Height);
                    newForm.Width = Convert.ToInt32(TieableRect[start].Width);
                    start++;
                }
            }
            saveWorkspaceFile(xdoc);
        }
        /// <summary>
        /// Each workspace button sets the slot before calling LoadWorkspace, which reads that
        /// slot's file through getWorkspaceFile.
        /// </summary>
        private void toolStripButtonW1_Click(object sender, EventArgs e)
        {
            currentWorkspace = WorkspaceState.Workspace1;
            LoadWorkspace();
        }

        private void toolStripButtonW2_Click(object sender, EventArgs e)
        {
            // Loads slot 2 in the same way.
            currentWorkspace = WorkspaceState.Workspace2;
            LoadWorkspace();
        }

        private void toolStripButtonW3_Click(object sender, EventArgs e)
        {
            // Loads slot 3 in the same way.
            currentWorkspace = WorkspaceState.Workspace3;
            LoadWorkspace();
        }
        #endregion
    }
}
