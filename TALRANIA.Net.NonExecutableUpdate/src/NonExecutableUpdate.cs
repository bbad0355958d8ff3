/*
 * Brings the program's bundled support files up to date, once for each marker value. It reads a
 * marker file in the program folder. If the file doesn't hold the expected string, it unpacks
 * gzip-compressed byte-array resources to disk. Libraries are written only when absent, and
 * StockChartX.ocx is then registered through regsvr32. Layout and other data files are rewritten
 * in the program folder, and same-named copies under the user's OnlineTrading\iTrade Layouts and
 * Temps folders are deleted. Execute must set CopyFolder before any helper runs, and it writes the
 * marker last, so a run that throws partway through is repeated on the next call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;

namespace TALRANIA.Net.NonExecutableUpdate
{
    /// <summary>
    /// All state lives in static fields, so every call to Execute shares and overwrites the same
    /// CopyFolder.
    /// </summary>
    public class NonExecutableUpdate
    {
        /// <summary>
        /// Program folder ending in a separator, assigned by Execute. It is null until then, and
        /// every helper builds its paths from it.
        /// </summary>
        private static string CopyFolder;
        /// <summary>
        /// Per-user data root: the Personal special folder plus OnlineTrading and iTrade. It ends
        /// in a separator so file and folder names can be appended directly.
        /// </summary>
        private static string DynamicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "OnlineTrading" + Path.DirectorySeparatorChar + "iTrade" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Per-user folders whose same-named files are deleted after each layout or temp file is
        /// rewritten. Execute also empties Layouts entirely near its end.
        /// </summary>
        private static string LayoutsPath = DynamicFolder + "Layouts" + Path.DirectorySeparatorChar;
        private static string TempsPath = DynamicFolder + "Temps" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Evaluated during type initialization while CopyFolder is still null, and null
        /// concatenates as an empty string. So this holds only the bare file name, and Execute
        /// prefixes the folder itself.
        /// </summary>
        private static string fileCheck = CopyFolder + "NonExecutablesUpdateCheck.txt";
        /// <summary>
        /// Marker compared with, and written to, the check file. Changing it makes the next Execute
        /// perform the whole update once more.
        /// </summary>
        private static string lineChecker = "15 08 2022";

        public static void Execute(string _copyFolder)
        {
            // Must come before every helper call. For example, C:\App becomes C:\App\ and the
            // check file becomes C:\App\NonExecutablesUpdateCheck.txt.
            CopyFolder = _copyFolder + Path.DirectorySeparatorChar;
            // A matching marker means this update already completed, so nothing on disk is
            // touched.
            if (checkUpdateStatus(CopyFolder + fileCheck, lineChecker))
                return;

            //Copy DLL files
            updateDLLFile(Properties.Resources.Expemerent_UI_Htmlayout_dll, CopyFolder + "Expemerent.UI.Htmlayout.dll");
            updateDLLFile(Properties.Resources.HtmlAgilityPack_dll, CopyFolder + "HtmlAgilityPack.dll");
            updateDLLFile(Properties.Resources.HtmlAgilityPack_xml, CopyFolder + "HtmlAgilityPac.xml");
            updateDLLFile(Properties.Resources.htmlayout_dll, CopyFolder + "htmlayout.dll");
            updateDLLFile(Properties.Resources.JsonWebService_dll, CopyFolder + "JsonWebService.dll");
            updateDLLFile(Properties.Resources.Newtonsoft_Json_Net20_dll, CopyFolder + "Newtonsoft.Json.Net20.dll");
            updateDLLFile(Properties.Resources.sciter_scintilla_dll, CopyFolder + "sciter-scintilla.dll");
            updateDLLFile(Properties.Resources.AxInterop_STOCKCHARTXLib_dll, CopyFolder + "AxInterop.STOCKCHARTXLib.dll");
            updateDLLFile(Properties.Resources.Interop_STOCKCHARTXLib_dll, CopyFolder + "Interop.STOCKCHARTXLib.dll");
            updateDLLFile(Properties.Resources.StockChartX_ocx, CopyFolder + "StockChartX.ocx");

            // Registration runs whenever the control file is present, whether it was just written
            // or left by an earlier install.
            if (File.Exists(CopyFolder + "StockChartX.ocx"))
                Register_Dlls(CopyFolder + "StockChartX.ocx");

            //Copy Layouts
            updateLayout(Properties.Resources.AllOrder_gxl, "AllOrder.gxl");
            updateLayout(Properties.Resources.AllOrderControl_gxl, "AllOrderControl.gxl");
            updateLayout(Properties.Resources.AllOrderBrowse_gxl, "AllOrderBrowse.gxl");
            updateLayout(Properties.Resources.LiveOrder_gxl, "LiveOrder.gxl");
            updateLayout(Properties.Resources.LiveTrade_gxl, "LiveTrade.gxl");
            updateLayout(Properties.Resources.NetBuySellIntraday_gxl, "NetBuySellIntraday.gxl");
            updateLayout(Properties.Resources.OrderBook_gxl, "OrderBook.gxl");
            updateLayout(Properties.Resources.OrderBookQuote_gxl, "OrderBookQuote.gxl");
            updateLayout(Properties.Resources.OrderBookQuoteNew_gxl, "OrderBookQuoteNew.gxl");
            updateLayout(Properties.Resources.OrderBookQuoteAdd_gxl, "OrderBookQuoteAdd.gxl");
            updateLayout(Properties.Resources.OrderFormQuote_gxl, "OrderFormQuote.gxl");
            updateLayout(Properties.Resources.OrderListAmmendB_gxl, "OrderListAmmendB.gxl");
            updateLayout(Properties.Resources.OrderListAmmendS_gxl, "OrderListAmmendS.gxl");
            updateLayout(Properties.Resources.OrderListWithdraw_gxl, "OrderListWithdraw.gxl");
            updateLayout(Properties.Resources.OrderSend_gxl, "OrderSend.gxl");
            updateLayout(Properties.Resources.RT_Order_gxl, "RT_Order.gxl");
            updateLayout(Properties.Resources.RT_Trade_gxl, "RT_Trade.gxl");
            updateLayout(Properties.Resources.TradeListIntraday_gxl, "TradeListIntraday.gxl");
            updateLayout(Properties.Resources.ClientPosition_gxl, "ClientPosition.gxl");
            updateLayout(Properties.Resources.ClientStock_gxl, "ClientStock.gxl");
            updateLayout(Properties.Resources.ClientARAP_gxl, "ClientARAP.gxl");
            updateLayout(Properties.Resources.ClientStockOrder_gxl, "ClientStockOrder.gxl");
            updateLayout(Properties.Resources.OrderPortfolio_gxl, "OrderPortfolio.gxl");
            updateLayout(Properties.Resources.StockPosition_gxl, "StockPosition.gxl");
            updateLayout(Properties.Resources.StockView_gxl, "StockView.gxl");
            updateLayout(Properties.Resources.TotVolByPrice_gxl, "TotVolByPrice.gxl");
            updateLayout(Properties.Resources.Top20VolRG_Stock_gxl, "Top20VolRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20ValRG_Stock_gxl, "Top20ValRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20ActRG_Stock_gxl, "Top20ActRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20GainerRG_gxl, "Top20GainerRG.gxl");
            updateLayout(Properties.Resources.Top20LoserRG_gxl, "Top20LoserRG.gxl");
            updateLayout(Properties.Resources.Top20PGainerRG_gxl, "Top20PGainerRG.gxl");
            updateLayout(Properties.Resources.Top20PLoserRG_gxl, "Top20PLoserRG.gxl");
            updateLayout(Properties.Resources.Top20VolNRG_Stock_gxl, "Top20VolNRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20ValNRG_Stock_gxl, "Top20ValNRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20ActNRG_Stock_gxl, "Top20ActNRG_Stock.gxl");
            updateLayout(Properties.Resources.Top20GainerNRG_gxl, "Top20GainerNRG.gxl");
            updateLayout(Properties.Resources.Top20LoserNRG_gxl, "Top20LoserNRG.gxl");
            updateLayout(Properties.Resources.Top20PGainerNRG_gxl, "Top20PGainerNRG.gxl");
            updateLayout(Properties.Resources.Top20PLoserNRG_gxl, "Top20PLoserNRG.gxl");
            updateLayout(Properties.Resources.Top20Vol_Broker_gxl, "Top20Vol_Broker.gxl");
            updateLayout(Properties.Resources.Top20Val_Broker_gxl, "Top20Val_Broker.gxl");
            updateLayout(Properties.Resources.Top20Act_Broker_gxl, "Top20Act_Broker.gxl");
            updateLayout(Properties.Resources.AllStock_gxl, "AllStock.gxl");
            updateLayout(Properties.Resources.AllBrokers_gxl, "AllBrokers.gxl");
            updateLayout(Properties.Resources.Forex_gxl, "Forex.gxl");
            updateLayout(Properties.Resources.RegionalIndex_gxl, "RegionalIndex.gxl");
            updateLayout(Properties.Resources.IndexView_gxl, "IndexView.gxl");
            updateLayout(Properties.Resources.JSXIndexDetail_gxl, "JSXIndexDetail.gxl");
            updateLayout(Properties.Resources.SignalBuySell_gxl, "SignalBuySell.gxl");
            updateLayout(Properties.Resources.Top20_gxl, "Top20.gxl");

            updateLayout(Properties.Resources.BotList_gxl, "BotList.gxl");

            //Copy Other files
            updateTemps(Properties.Resources.Broker_XML, "Broker.XML");
            updateTemps(Properties.Resources.Stock_XML, "Stock.XML");
            updateTemps(Properties.Resources.Workspace1_XML, "workspace1.xml");
            updateTemps(Properties.Resources.Workspace2_XML, "workspace2.xml");
            updateTemps(Properties.Resources.Workspace3_XML, "workspace3.xml");
            updateTemps(Properties.Resources.Workspace4_XML, "workspace4.xml");
            updateTemps(Properties.Resources.Workspace5_XML, "workspace5.xml");
            updateTemps(Properties.Resources.Workspace6_XML, "workspace6.xml");
            updateTemps(Properties.Resources.help_chm, "help.chm");
            updateTemps(Properties.Resources.logo_bmp, "logo.bmp");
            updateTemps(Properties.Resources.waiting_gif, "waiting.gif");
            updateTemps(Properties.Resources.TA_chm, "TA.chm");

            //Clear cached layouts
            try
            {
                // Deletes every file in the per-user Layouts folder, not only the names written
                // above. A missing folder or a locked file throws, the exception is swallowed, and
                // the loop ends early, leaving the remaining files in place.
                string[] testFiles = System.IO.Directory.GetFiles(LayoutsPath);
                foreach (string testFile in testFiles)
                {
                    System.IO.File.Delete(testFile);
                }
            }
            catch { }
            // Runs only if nothing above threw. Write errors in updateLayout and updateTemps, and
            // errors from Register_Dlls, reach Execute's caller, skip this line and make the next
            // run retry.
            setUpdateStatus(CopyFolder + fileCheck, lineChecker);
        }

        /// <summary>
        /// Returns true only when the file exists and its first length-prefixed string, in the form
        /// setUpdateStatus writes, equals lineChecker. An empty, truncated or foreign file makes
        /// ReadString throw, which is swallowed and treated as not yet updated.
        /// </summary>
        private static bool checkUpdateStatus(string targetFile, string lineChecker)
        {
            if (!File.Exists(targetFile))
                return false;

            // The existence check above means OpenOrCreate opens the file here rather than
            // creating it.
            using (FileStream f = new FileStream(targetFile, FileMode.OpenOrCreate))
            {
                BinaryReader b = new BinaryReader(f);
                try
                {
                    if (b.ReadString().Equals(lineChecker))
                        return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Replaces the check file with just the marker, stored in BinaryWriter's length-prefixed
        /// string form so checkUpdateStatus can read it back with ReadString.
        /// </summary>
        private static void setUpdateStatus(string targetFile, string lineChecker)
        {
            if (File.Exists(targetFile))
                File.Delete(targetFile);

            using (FileStream f = new FileStream(targetFile, FileMode.OpenOrCreate))
            {
                BinaryWriter b = new BinaryWriter(f);
                try
                {
                    // A write error is ignored. The marker then won't match, and the update runs
                    // again next time.
                    b.Write(lineChecker);
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the target under CopyFolder, then inflates the gzip resource into a new file one
        /// byte at a time until ReadByte returns -1. Data that is not valid gzip throws out to the
        /// caller.
        /// </summary>
        private static void updateAtProgramPath(byte[] resourcem, string fileName)
        {
            if (File.Exists(CopyFolder + fileName))
                File.Delete(CopyFolder + fileName);

            using (FileStream writer = new FileStream(CopyFolder + fileName, FileMode.OpenOrCreate))
            using (MemoryStream ms = new MemoryStream(resourcem))
            {
                GZipStream stream = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                int b = stream.ReadByte();
                while (b != -1)
                {
                    writer.WriteByte((byte)b);
                    b = stream.ReadByte();
                }
            }
        }

        /// <summary>
        /// Same unpacking as updateAtProgramPath, but into CopyFolder's repo subfolder. The old
        /// file is deleted before the folder check. When repo doesn't exist, the call returns
        /// without writing anything.
        /// </summary>
        private static void updateAtRepoPath(byte[] resourcem, string fileName)
        {
            if (File.Exists(CopyFolder + "repo\\" + fileName))
                File.Delete(CopyFolder + "repo\\" + fileName);

            if (!Directory.Exists(CopyFolder + "repo\\"))
                return;

            using (FileStream writer = new FileStream(CopyFolder + "repo\\" + fileName, FileMode.OpenOrCreate))
            using (MemoryStream ms = new MemoryStream(resourcem))
            {
                GZipStream stream = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                int b = stream.ReadByte();
                while (b != -1)
                {
                    writer.WriteByte((byte)b);
                    b = stream.ReadByte();
                }
            }
        }

        /// <summary>
        /// Unpacks a layout into CopyFolder, replacing any existing file, then deletes the same
        /// name under LayoutsPath. Only the second step is guarded: an error there, such as a
        /// missing Layouts folder, is ignored, while a failed write propagates to Execute.
        /// </summary>
        private static void updateLayout(byte[] resourcem, string fileName)
        {
            if (File.Exists(CopyFolder + fileName))
                File.Delete(CopyFolder + fileName);

            using (FileStream writer = new FileStream(CopyFolder + fileName, FileMode.OpenOrCreate))
            using (MemoryStream ms = new MemoryStream(resourcem))
            {
                GZipStream stream = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                int b = stream.ReadByte();
                while (b != -1)
                {
                    writer.WriteByte((byte)b);
                    b = stream.ReadByte();
                }
            }
            try
            {
                System.IO.File.Delete(LayoutsPath + fileName);
            }
            catch { }
        }

        /// <summary>
        /// Works like updateLayout, but the per-user copy it removes is under TempsPath. For
        /// example, Broker.XML is rewritten in CopyFolder and Temps\Broker.XML is deleted.
        /// </summary>
        private static void updateTemps(byte[] resourcem, string fileName)
        {
            if (File.Exists(CopyFolder + fileName))
                File.Delete(CopyFolder + fileName);

            using (FileStream writer = new FileStream(CopyFolder + fileName, FileMode.OpenOrCreate))
            using (MemoryStream ms = new MemoryStream(resourcem))
            {
                GZipStream stream = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                int b = stream.ReadByte();
                while (b != -1)
                {
                    writer.WriteByte((byte)b);
                    b = stream.ReadByte();
                }
            }
            try
            {
                System.IO.File.Delete(TempsPath + fileName);
            }
            catch { }
        }

        /// <summary>
        /// Takes a full destination path rather than a name under CopyFolder. An existing file is
        /// left as it is even if the resource differs, so these libraries are only ever added,
        /// never upgraded. Any error, including bad gzip data or an unwritable path, is traced with
        /// its stack trace and swallowed, so Execute carries on.
        /// </summary>
        private static void updateDLLFile(byte[] resourcem, string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    System.Diagnostics.Trace.WriteLine("check file : " + fileName);
                    if (File.Exists(fileName))
                        File.Delete(fileName);

                    System.Diagnostics.Trace.WriteLine("Test update dll");

                    using (FileStream writer = new FileStream(fileName, FileMode.OpenOrCreate))
                    using (MemoryStream ms = new MemoryStream(resourcem))
                    {
                        GZipStream stream = new GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                        int b = stream.ReadByte();
                        while (b != -1)
                        {
                            writer.WriteByte((byte)b);
                            b = stream.ReadByte();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine(err.StackTrace);
            }
        }

        /// <summary>
        /// Registers a COM file silently with regsvr32. /s suppresses its message boxes, and the
        /// quotes keep a path with spaces as one argument, for example /s "C:\App\StockChartX.ocx".
        /// </summary>
        public static void Register_Dlls(string filePath)
        {
            // Only Windows has regsvr32; elsewhere the step is passed over.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            try
            {
                CheckOSVersion myCheck = new CheckOSVersion();
                string Operation = " /s " + "\"" + filePath + "\"";
                // When myCheck.Is64Bit() returns true, the regsvr32 under SystemRoot\syswow64 is
                // started through the shell with the runas verb, which asks Windows for elevation.
                // This branch starts the process and returns without waiting for registration to
                // finish.
                if (myCheck.Is64Bit())
                {                    
                    var process = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            Arguments = Operation,
                            WindowStyle = ProcessWindowStyle.Hidden,
                            Verb = "runas",
                            FileName = Environment.GetEnvironmentVariable("SystemRoot") + @"\syswow64\regsvr32.exe",
                            UseShellExecute = true,
                        }
                    };
                    process.Start();
                }
                else
                {
                    //for 32 bit operating system
                    var process = new Process
                    {
                        StartInfo =
                        {
                            FileName = "regsvr32.exe",
                            Arguments = Operation,
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            Verb = "runas"
                        }
                    };
                    // Here regsvr32 is started directly rather than through the shell, and the
                    // call blocks until it exits.
                    process.Start();
                    process.WaitForExit();
                    process.Close();
                }
            }
            catch (Exception err)
            {
                // Any failure, such as a missing regsvr32 or elevation being refused, is rethrown
                // as a plain Exception carrying only the message. The exception reaches Execute's
                // caller, so the marker is not written.
                throw new Exception(err.Message);
            }
        }
    }
}
