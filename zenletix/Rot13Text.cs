/// <summary>
/// Applies ROT13: each ASCII letter shifts 13 places within its case, wrapping past 'Z' or 'z', so
/// 'A' becomes 'N'; other characters pass unchanged.
/// </summary>
sealed class Rot13Text {
    public static string Rotate13( string str ) {
        char[] data = str.ToCharArray();

        for( int i = 0; i < data.Length; i++ ) {
            int c = data[i];
            if( c >= 'A' && c < '[' ) {
                c += 13;
                if( c >= '[' ) {
                    c -= 26;
                }
            }
            else if( c >= 'a' && c < '{' ) {
                c += 13;
                if( c >= '{' ) {
                    c -= 26;
                }
            }

            data[i] = (char)c;
        }
        return new string( data );
    }
}
