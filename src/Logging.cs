/*
 * Appends timestamped entries to a text file in a Logs folder. The constructor opens the file and
 * writes a Start entry, WriteError and WriteLog lock on the writer and flush each entry, and
 * Dispose closes the writer.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SendMail
{
    public class Logging
    {
        private TextWriter tw;
        private readonly object obj = new object();
 
        public Logging(string fileName)
        {
            if (!Directory.Exists("Logs"))
            {
                Directory.CreateDirectory("Logs");
            }

            // Opens the file for appending, so each day and name pair gets one file under the
            // current directory.
            tw = File.AppendText("Logs\\" + DateTime.Now.ToString("yyyyMMdd-")+ fileName + ".txt");
            WriteError("Start", "");
        }

        public void WriteError(string Title, string data)
        {
            try
            {
                lock (this.tw)
                {
                    tw.WriteLine("Title : {0} {1}", Title, System.DateTime.Now.ToLongTimeString());
                    tw.WriteLine("Exception : {0}", data);
                    tw.WriteLine("___________________________________________________________");
                    tw.Flush();
                }
            }
            catch (Exception e)
            {
                // Write failures are shown to the user instead of thrown.
                MessageBox.Show("loggin.WriteError() | " + e.ToString());
            }
        }
        public void WriteLog(String data, params object[] args)
        {
            lock (this.tw)
            {
                tw.Write(" {0}", DateTime.Now.ToLongTimeString());
                // data is a format string filled from args.
                tw.WriteLine(data, args);
                tw.Flush();
            }
        }
        public void Dispose()
        {
            tw.Close();
            tw.Dispose();
        }
    }
}
