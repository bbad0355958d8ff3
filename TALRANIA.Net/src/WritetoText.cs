/*
 * Reads and writes small stored values and appends lines to log files. WriteText and ReadText form
 * a pair that uses BinaryWriter's length-prefixed string format, so a file from WriteText must be
 * read back with ReadText, not as plain text. WriteTextAppend and writelog add plain text lines
 * instead.
 */
using System;
using System.Linq;
using System.IO;


namespace TALRANIA.Net
{
    class WritetoText
    {
        /// <summary>
        /// Appended to every writelog line; it stays empty until assigned.
        /// </summary>
        public static string loginTerminal = "";
        /// <summary>
        /// Replaces any existing content with one length-prefixed string. Write errors are ignored.
        /// </summary>
        public static void WriteText(string targetFile, string theText) { 
            // delete the file if it exists 
            if (File.Exists(targetFile)) 
            { 
                File.Delete(targetFile); 
            } 
             
            // using a FileStream and BinaryWriter for writing 
            using (FileStream stream = new FileStream(targetFile, FileMode.OpenOrCreate)) 
            { 
                {  
                    BinaryWriter writer = new BinaryWriter(stream); 

                    try
                    {
                        // write a string to the stream
                        writer.Write(theText);
                    }
                    catch
                    {

                    }
                }
            } 
        }
        public static void WriteTextAppend(string targetFile, string theText)
        {
            if (!File.Exists(targetFile))
            {
                using (StreamWriter sw = File.CreateText(targetFile))
                {

                    sw.WriteLine(theText);

                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(targetFile))
                {
                    sw.WriteLine(theText);

                }
            }
         }
        /// <summary>
        /// Returns the stored string. It returns an empty string when the file is missing, holds an
        /// empty string, or is not in BinaryWriter's format.
        /// </summary>
        public static string ReadText(string targetFile)
        {
            if (!File.Exists(targetFile))
            {
                return "";
            }

            // using a FileStream and BinaryReader for reading 
            using (FileStream stream = new FileStream(targetFile, FileMode.OpenOrCreate))
            {
                {
                    BinaryReader reader = new BinaryReader(stream);

                    try
                    {
                        // read a string from the stream
                        string Hasil = reader.ReadString();
                        if (Hasil != "")
                            return Hasil;
                    }
                    catch
                    {
                        
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Appends one line to a per-month file under Program.TempsPath, named by four-digit year
        /// then two-digit month. The path is joined by plain concatenation, so TempsPath must end
        /// with a separator. The timestamp uses hh, a 12-hour hour with no AM/PM marker.
        /// </summary>
        public static void writelog(string log)
        {
            string filename = DateTime.Now.Year.ToString("0000") + (DateTime.Now.Month.ToString("00")) + ".txt";
            string targetFile = Program.TempsPath + filename;

            string text = DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss") + " " + log + " LOGIN DARI " + loginTerminal;
            if (!File.Exists(targetFile))
            {
                // Create a file to write to. 
                using (StreamWriter sw = File.CreateText(targetFile))
                {

                    sw.WriteLine(text);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(targetFile))
                {
                    sw.WriteLine(text);
                }
            }  
        }

    }
}
