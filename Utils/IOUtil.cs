using System;
using System.IO;

namespace Utils
{
    public class IOUtil
    {
        #region Constructor
        private IOUtil() { }
        #endregion

        /// <summary>
        /// Closes the reader when it is not null; what closing throws is swallowed.
        /// </summary>
        public static void CloseQuietly(BinaryReader reader)
        {
            if (reader != null)
            {
                try
                {
                    reader.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
