/*
 * Compares two byte arrays element by element, and the private constructor leaves only the static
 * method usable.
 */
namespace Utils
{
    public class ArrayUtil
    {
        #region Constructor
        private ArrayUtil() { }
        #endregion
        public static bool ArrayEquals(byte[] ary1, byte[] ary2)
        {
            bool isEquals = false;
            // A null argument gives false, even when both are null. Arrays of different lengths
            // give false, and two empty arrays give true.
            if (ary1 != null && ary2 != null)
            {
                int len = ary1.Length;
                if (len == ary2.Length)
                {
                    isEquals = true;
                    for (int i = 0; i < len; i++)
                    {
                        if (ary1[i] != ary2[i])
                        {
                            isEquals = false;
                            break;
                        }
                    }
                }

            }
            return isEquals;
        }
    }
}
