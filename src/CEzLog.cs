/*
 * Appends timestamped lines to a log file in the application's base directory. Once the file
 * passes about 100 KB it starts over, and a failed write is retried once.
 */
namespace GBox
{
    class CEzLog
    {
        string m_fn = @"\gbox.log";
        string m_path = "";

        public CEzLog()
        {
            string s = System.AppDomain.CurrentDomain.BaseDirectory;

            m_path = s + m_fn;
        }
        public void Log(string msg)
        {
            if (System.IO.File.Exists(m_path))
            {
                long n = new System.IO.FileInfo(m_path).Length;

                // 1024 * 100 is 102400 bytes. Deleting the whole file at that size means every
                // earlier entry is lost at once.
                if (n > 1024 * 100)
                {
                    try
                    {
                        System.IO.File.Delete(m_path);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            string s = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + ": " + msg + "\r\n";

            try
            {
                System.IO.File.AppendAllText(m_path, s);
            }
            catch (System.Exception)
            {
                // A second append failure is swallowed and the message is dropped.
                try
                {
                    System.Threading.Thread.Sleep(100);
                    System.IO.File.AppendAllText(m_path, "EXP!!, retry, msg=" + s);
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
