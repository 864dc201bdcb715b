/*
 * Parses text to int, long, float or double, returning the caller's default instead of throwing.
 */
namespace ElmeLix.Apps
{
    public class ConvertNum
    {
        /// <summary>
        /// Any exception from Parse yields def: null, "12a", or "3000000000", which overflows int.
        /// </summary>
        public static int ToInt32( string str, int def )
        {
            try
            {
                return int.Parse( str );
            }
            catch
            {
                return def;
            }
        }

        public static long ToInt64( string str, long def )
        {
            try
            {
                return long.Parse( str );
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// float and double parsing follow the current culture, so the same text can parse
        /// differently on machines with other regional settings.
        /// </summary>
        public static float ToSingle( string str, float def )
        {
            try
            {
                return float.Parse( str );
            }
            catch
            {
                return def;
            }
        }

        public static double ToDouble( string str, double def )
        {
            try
            {
                return double.Parse( str );
            }
            catch
            {
                return def;
            }
        }
    }
}
