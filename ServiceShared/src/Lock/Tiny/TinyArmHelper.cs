/*
 * Implements AES-style byte arithmetic and key handling: GF(2^8) multipliers, a key schedule built
 * by Conv into _v, and substitution, row-rotation and round-key XOR steps applied to the state
 * matrix _matrixS. Conv must run before ShfRow, which reads the schedule in _v.
 */
namespace ServiceShared.Lock.Tiny
{
    public partial class TinyArmHelper
    {
        private readonly int _biS;
        private readonly int _biSplus128;
        private readonly int _biSS;
        private readonly byte[,] _matrixS;
        /// <summary>
        /// Expanded key schedule: one four-byte word per row, filled by Conv.
        /// </summary>
        private readonly byte[,] _v;
        /// <summary>
        /// Four-byte scratch word that Conv and its helpers transform in place.
        /// </summary>
        private readonly byte[] _k;
        public byte[] KeyAes;
        /// <summary>
        /// Substitution table, indexed by a byte's high nibble (row) and low nibble (column).
        /// </summary>
        private readonly byte[,] _s;
        private readonly byte[,] _inverseS;
        /// <summary>
        /// Round constants, indexed by i / _biS in Conv.
        /// </summary>
        private readonly byte[] _rC;
        /// <summary>
        /// Packs two bytes big-endian, e.g. 0x12 and 0x34 give 0x1234.
        /// </summary>
        public ushort BytesToWord(byte bteH, byte bteL)
        {
            ushort word = bteH;
            word = (ushort)(word << 8);
            word = (ushort)(word & 0xFF00);
            word |= bteL;
            return word;
        }
        /// <summary>
        /// Packs two words big-endian; if wrdH is 0x8000 or more, the result is negative.
        /// </summary>
        public int WordsToInt(ushort wrdH, ushort wrdL)
        {
            int int32Word = wrdH;
            int32Word = (int32Word << 16);
            int32Word = (int)(int32Word & 0xFFFF0000);
            int32Word |= wrdL;
            return int32Word;
        }
        private static byte X1(byte ts) => ts;
        /// <summary>
        /// Multiplies by 2 in GF(2^8), reducing by 0x1B when the top bit overflows.
        /// </summary>
        private static byte X2(byte ts) => ts < 128 ? (byte)(ts << 1) : (byte)((ts << 1) ^ 0x1B);
        private static byte X3(byte ts) => (byte)(X2(ts) ^ ts);
        /// <summary>
        /// X4 to X7 multiply by 9, 11, 13 and 14 through sums of repeated doubling.
        /// </summary>
        private static byte X4(byte ts) => (byte)(X2(X2(X2(ts))) ^ ts);
        private static byte X5(byte ts) => (byte)(X2(X2(X2(ts))) ^ X2(ts) ^ ts);
        private static byte X6(byte ts) => (byte)(X2(X2(X2(ts))) ^ X2(X2(ts)) ^ ts);
        private static byte X7(byte ts) => (byte)(X2(X2(X2(ts))) ^ X2(X2(ts)) ^ X2(ts));
        /// <summary>
        /// Rotates _k left one byte: [a,b,c,d] becomes [b,c,d,a].
        /// </summary>
        private void RotW0()
        {
            var t = new byte[4];
            t[0] = _k[0];
            t[1] = _k[1];
            t[2] = _k[2];
            t[3] = _k[3];

            _k[0] = t[1];
            _k[1] = t[2];
            _k[2] = t[3];
            _k[3] = t[0];
        }
        /// <summary>
        /// Replaces each byte of _k with its _s entry.
        /// </summary>
        private void XorW0()
        {
            _k[0] = _s[_k[0] >> 4, _k[0] & 0x0F];
            _k[1] = _s[_k[1] >> 4, _k[1] & 0x0F];
            _k[2] = _s[_k[2] >> 4, _k[2] & 0x0F];
            _k[3] = _s[_k[3] >> 4, _k[3] & 0x0F];
        }
        /// <summary>
        /// Substitutes the state entries at indexes 0, 4, 8 and 12 in each dimension.
        /// </summary>
        private void M4Initial()
        {
            for (var index = 0; index < 16; index += 4)
                for (var j = 0; j < 16; j += 4)
                    _matrixS[index, j] = (byte)(_s[_matrixS[index, j] >> 4, _matrixS[index, j] & 0x0F]);
        }
        /// <summary>
        /// XORs those same entries with schedule words starting at row position * 4.
        /// </summary>
        private void ShfRow(int position)
        {
            for (var index = 0; index < 16; index += 4)
                for (var j = 0; j < 16; j += 4)
                    _matrixS[index, j] = (byte)(_matrixS[index, j] ^ _v[position * 4 + j, index]);
        }
        /// <summary>
        /// Needs e to hold at least 4 * _biS bytes; the first _biS words are copied straight from
        /// e.
        /// </summary>
        private void Conv(byte[] e)
        {
            for (var i = 0; i < _biS; i++)
            {
                _v[i, 0] = e[4 * i];
                _v[i, 1] = e[4 * i + 1];
                _v[i, 2] = e[4 * i + 2];
                _v[i, 3] = e[4 * i + 3];
            }

            for (var i = _biS; i < _biSplus128 * (_biSS + 5); i++)
            {
                _k[0] = _v[i - 4, 0];
                _k[1] = _v[i - 4, 1];
                _k[2] = _v[i - 4, 2];
                _k[3] = _v[i - 4, 3];

                // Every _biS-th word is rotated, substituted and mixed with a round constant
                // before the XOR.
                if (i % _biS == 0)
                {
                    RotW0();
                    XorW0();
                    _k[0] = (byte)(_k[0] ^ _rC[i / _biS]);
                }

                _v[i, 0] = (byte)(_v[i - _biS, 0] ^ _k[0]);
                _v[i, 1] = (byte)(_v[i - _biS, 1] ^ _k[1]);
                _v[i, 2] = (byte)(_v[i - _biS, 2] ^ _k[2]);
                _v[i, 3] = (byte)(_v[i - _biS, 3] ^ _k[3]);
            }
        }
        /// <summary>
        /// Shifts row i left by i places, reading from a copy so earlier writes do not corrupt
        /// later reads.
        /// </summary>
        private void RotateRows()
        {
            var t = new byte[4, 4];

            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    t[i, j] = _matrixS[i, j];
                }
            }

            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    _matrixS[i, j] = t[i, (j + i) % 4];
                }
            }
        }
    }
}
