/*
 * Decrypts one block with an AES-style inverse cipher that works on the shared state matrix, and
 * grades an input buffer into a status byte. ReverseAes loads the input into state and expands the
 * key. It then adds the last round key and runs rounds of InvShiftRows, InvSubBytes, AddRoundKey
 * and InvMixColumns down through the rounds before reading state back out. Each round helper
 * rewrites state in place, so the order of calls is the cipher. CheckAuthenticate reads three
 * numbers from a buffer, derives a value from them and maps how it compares with a caller value to
 * a status byte. Both public methods swallow exceptions.
 */
using ArmLockChecking;

namespace ServiceShared.Lock.Tiny
{
    public partial class TinyArmHelper
    {
        #region ضرب حوزه های گالوا

        /// <summary>
        /// Mixes each column of state. Every output byte is the XOR of the four snapshot bytes of
        /// that column, each multiplied in the finite field by one of 2, 3, 1, 1. The coefficients
        /// rotate one place per output row. This is the forward counterpart of the 14, 11, 13, 9
        /// set in InvMixColumns, and the result overwrites state.
        /// </summary>
        private void BuildEncryptTables()
        {
            // A snapshot is needed because each output byte reads four cells of its column.
            // Writing straight into state would feed already mixed bytes into the later rows of
            // the same column.
            byte[,] copy = SingletonHolder022.Invoke(ConstantTable.Get(1044), ConstantTable.Get(1048));

            for (int row = ConstantTable.Get(1052); row < ConstantTable.Get(1072); row += ConstantTable.Get(1068))
            {
                for (int column = ConstantTable.Get(1056); column < ConstantTable.Get(1064); column += ConstantTable.Get(1060))
                {
                    SharedSingleton37.Invoke(copy, row, column, SingletonHolder113.Invoke(state, row, column));
                }
            }

            // One pass per column. The four statements below write four rows of that column, and
            // all of them read only from the snapshot.
            for (int column = ConstantTable.Get(1076); column < ConstantTable.Get(1164); column += ConstantTable.Get(1160))
            {
                SharedSingleton37.Invoke(state, ConstantTable.Get(1080), column,
                    (byte)(MultiplyBy2(SingletonHolder113.Invoke(copy, ConstantTable.Get(1084), column)) ^
                           MultiplyBy3(SingletonHolder113.Invoke(copy, ConstantTable.Get(1088), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1092), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1096), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1100), column,
                    (byte)(MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1104), column)) ^
                           MultiplyBy2(SingletonHolder113.Invoke(copy, ConstantTable.Get(1108), column)) ^
                           MultiplyBy3(SingletonHolder113.Invoke(copy, ConstantTable.Get(1112), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1116), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1120), column,
                    (byte)(MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1124), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1128), column)) ^
                           MultiplyBy2(SingletonHolder113.Invoke(copy, ConstantTable.Get(1132), column)) ^
                           MultiplyBy3(SingletonHolder113.Invoke(copy, ConstantTable.Get(1136), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1140), column,
                    (byte)(MultiplyBy3(SingletonHolder113.Invoke(copy, ConstantTable.Get(1144), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1148), column)) ^
                           MultiplyBy1(SingletonHolder113.Invoke(copy, ConstantTable.Get(1152), column)) ^
                           MultiplyBy2(SingletonHolder113.Invoke(copy, ConstantTable.Get(1156), column))));
            }
        }

        #endregion

        #region انتقال سلول ها

        /// <summary>
        /// Rotates each row of state to the right by its own row index, modulo blockWidth, working
        /// from a snapshot so that no moved byte is read twice. For example, with blockWidth 4, the
        /// byte in row 1, column 3 lands in column (3 + 1) % 4 = 0, while row 0 stays in place.
        /// </summary>
        private void InvShiftRows()
        {
            byte[,] copy = SingletonHolder022.Invoke(ConstantTable.Get(1168), ConstantTable.Get(1172));

            for (int row = ConstantTable.Get(1176); row < ConstantTable.Get(1196); row += ConstantTable.Get(1192))
            {
                for (int column = ConstantTable.Get(1180); column < ConstantTable.Get(1188); column += ConstantTable.Get(1184))
                {
                    SharedSingleton37.Invoke(copy, row, column, SingletonHolder113.Invoke(state, row, column));
                }
            }

            for (int row = ConstantTable.Get(1200); row < ConstantTable.Get(1220); row += ConstantTable.Get(1216))
            {
                for (int column = ConstantTable.Get(1204); column < ConstantTable.Get(1212); column += ConstantTable.Get(1208))
                {
                    // The shifted index is on the write side, which makes this a right rotation.
                    // Putting it on the read side would rotate left instead.
                    SharedSingleton37.Invoke(state, row, (column + row) % blockWidth, SingletonHolder113.Invoke(copy, row, column));
                }
            }
        }

        #endregion

        #region تابع جدول جانشینی بایت ها

        /// <summary>
        /// Replaces each byte of state with an sBox entry, splitting the byte by a shift and a mask
        /// into a row index and a column index of sBox. No snapshot is needed because each cell
        /// depends only on its own old value. Which substitution this is depends entirely on the
        /// contents of sBox.
        /// </summary>
        private void InvSubBytes()
        {
            for (int row = ConstantTable.Get(1224); row < ConstantTable.Get(1252); row += ConstantTable.Get(1248))
            {
                for (int column = ConstantTable.Get(1228); column < ConstantTable.Get(1244); column += ConstantTable.Get(1240))
                {
                    // Both indices come from the same cell before it is overwritten, so reading
                    // and writing one cell do not interfere with each other.
                    SharedSingleton37.Invoke(state, row, column,
                        SingletonHolder113.Invoke(sBox,
                            SingletonHolder113.Invoke(state, row, column) >> ConstantTable.Get(1232),
                            SingletonHolder113.Invoke(state, row, column) & ConstantTable.Get(1236)));
                }
            }
        }

        #endregion

        #region تغییر سلول ها

        /// <summary>
        /// Mixes each column with the coefficients 14, 11, 13, 9, rotated one place per output row,
        /// and XORs the finite-field products of the snapshot bytes into state. ReverseAes calls it
        /// after AddRoundKey in each loop round and skips it in the final tail.
        /// </summary>
        private void InvMixColumns()
        {
            // The copy is taken first for the same reason as in BuildEncryptTables: all four rows
            // of a column are recomputed from their old values.
            byte[,] copy = SingletonHolder022.Invoke(ConstantTable.Get(1256), ConstantTable.Get(1260));

            for (int row = ConstantTable.Get(1264); row < ConstantTable.Get(1284); row += ConstantTable.Get(1280))
            {
                for (int column = ConstantTable.Get(1268); column < ConstantTable.Get(1276); column += ConstantTable.Get(1272))
                {
                    SharedSingleton37.Invoke(copy, row, column, SingletonHolder113.Invoke(state, row, column));
                }
            }

            for (int column = ConstantTable.Get(1288); column < ConstantTable.Get(1376); column += ConstantTable.Get(1372))
            {
                SharedSingleton37.Invoke(state, ConstantTable.Get(1292), column,
                    (byte)(MultiplyBy14(SingletonHolder113.Invoke(copy, ConstantTable.Get(1296), column)) ^
                           MultiplyBy11(SingletonHolder113.Invoke(copy, ConstantTable.Get(1300), column)) ^
                           MultiplyBy13(SingletonHolder113.Invoke(copy, ConstantTable.Get(1304), column)) ^
                           MultiplyBy9(SingletonHolder113.Invoke(copy, ConstantTable.Get(1308), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1312), column,
                    (byte)(MultiplyBy9(SingletonHolder113.Invoke(copy, ConstantTable.Get(1316), column)) ^
                           MultiplyBy14(SingletonHolder113.Invoke(copy, ConstantTable.Get(1320), column)) ^
                           MultiplyBy11(SingletonHolder113.Invoke(copy, ConstantTable.Get(1324), column)) ^
                           MultiplyBy13(SingletonHolder113.Invoke(copy, ConstantTable.Get(1328), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1332), column,
                    (byte)(MultiplyBy13(SingletonHolder113.Invoke(copy, ConstantTable.Get(1336), column)) ^
                           MultiplyBy9(SingletonHolder113.Invoke(copy, ConstantTable.Get(1340), column)) ^
                           MultiplyBy14(SingletonHolder113.Invoke(copy, ConstantTable.Get(1344), column)) ^
                           MultiplyBy11(SingletonHolder113.Invoke(copy, ConstantTable.Get(1348), column))));

                SharedSingleton37.Invoke(state, ConstantTable.Get(1352), column,
                    (byte)(MultiplyBy11(SingletonHolder113.Invoke(copy, ConstantTable.Get(1356), column)) ^
                           MultiplyBy13(SingletonHolder113.Invoke(copy, ConstantTable.Get(1360), column)) ^
                           MultiplyBy9(SingletonHolder113.Invoke(copy, ConstantTable.Get(1364), column)) ^
                           MultiplyBy14(SingletonHolder113.Invoke(copy, ConstantTable.Get(1368), column))));
            }
        }

        #endregion

        #region مرحله ورود

        /// <summary>
        /// Grades the buffer in obj and returns a status byte taken from ConstantTable. Two guard
        /// checks each test five bytes and one marker byte, and if either guard fires the method
        /// returns that guard's code without reading further. Otherwise three doubles read at fixed
        /// offsets go through SharedSingleton20 to give a number. That number is compared with
        /// param1 and then matched against specific values.
        /// </summary>
        public byte CheckAuthenticate(object obj, uint param1)
        {
            // Default result. It is kept whenever a step below throws, because every later
            // assignment to flagControl comes after the reads that can fail.
            var flagControl = (byte)ConstantTable.Get(1380);
            var instr = ByteArrayConverter.Cast(obj);

            try
            {
                int invalidLength;
                // When the five bytes are all zero, one marker byte decides the outcome. Otherwise
                // a fixed table value decides, so whether a nonzero header is rejected depends on
                // that value.
                if (instr[ConstantTable.Get(1384)] == 0 && instr[ConstantTable.Get(1388)] == 0 &&
                    instr[ConstantTable.Get(1392)] == 0 && instr[ConstantTable.Get(1396)] == 0 &&
                    instr[ConstantTable.Get(1400)] == 0)
                {
                    invalidLength = instr[ConstantTable.Get(1404)] == ConstantTable.Get(1408) ? 1 : 0;
                }
                else
                {
                    invalidLength = ConstantTable.Get(1412);
                }

                if ((byte)invalidLength != 0)
                {
                    flagControl = (byte)ConstantTable.Get(1416);
                }
                else if ((byte)(!(instr[ConstantTable.Get(1420)] == 0 && instr[ConstantTable.Get(1424)] == 0 &&
                                  instr[ConstantTable.Get(1428)] == 0 && instr[ConstantTable.Get(1432)] == 0 &&
                                  instr[ConstantTable.Get(1436)] == 0)
                             ? ConstantTable.Get(1448)
                             : instr[ConstantTable.Get(1440)] == ConstantTable.Get(1444) ? 1 : 0) != 0)
                {
                    // Reached when the second guard yields nonzero. It is built like the first
                    // one, on five other bytes and another marker.
                    flagControl = (byte)ConstantTable.Get(1452);
                }
                else
                {
                    // Three doubles are read at separate offsets of the same buffer. An offset
                    // past the end throws and leaves the default result in place.
                    double first = SharedSingleton58.Invoke(instr, ConstantTable.Get(1456));
                    double second = SharedSingleton58.Invoke(instr, ConstantTable.Get(1460));
                    double third = SharedSingleton58.Invoke(instr, ConstantTable.Get(1464));

                    // The derived number must equal param1 to go further. On a mismatch a table
                    // value decides whether it counts as a failure; on a match, a value above a
                    // bound is rejected.
                    uint param = SharedSingleton20.Invoke(this, first, second, third);

                    if ((byte)(param != param1
                            ? ConstantTable.Get(1472)
                            : param > (uint)ConstantTable.Get(1468) ? 1 : 0) != 0)
                    {
                        flagControl = (byte)ConstantTable.Get(1476);
                    }
                    else if ((int)param == ConstantTable.Get(1480))
                    {
                        // Two specific derived values get their own codes, and any other accepted
                        // value falls through to the last code.
                        flagControl = (byte)ConstantTable.Get(1484);
                    }
                    else if ((int)param == ConstantTable.Get(1488))
                    {
                        flagControl = (byte)ConstantTable.Get(1492);
                    }
                    else
                    {
                        flagControl = (byte)ConstantTable.Get(1496);
                    }
                }
            }
            catch
            {
                // ignored
            }

            return flagControl;
        }

        #endregion

        #region رمزگشا

        /// <summary>
        /// Decrypts one block of bteInput with key into output, which must already be allocated.
        /// Output is passed by ref, but only its elements are written. A header check on three
        /// input bytes can bypass decryption and instead give a fixed-filled output carrying one
        /// input byte. Exceptions are swallowed, so a short array or a failing step leaves output
        /// partly written with no error signal.
        /// </summary>
        public void ReverseAes(byte[] bteInput, ref byte[] output, byte[] key)
        {
            try
            {
                int isEmpty;
                // As in CheckAuthenticate, two zero bytes let a marker byte decide, and otherwise
                // a table value decides.
                if (bteInput[ConstantTable.Get(1500)] == 0 && bteInput[ConstantTable.Get(1504)] == 0)
                {
                    isEmpty = bteInput[ConstantTable.Get(1508)] == ConstantTable.Get(1512) ? 1 : 0;
                }
                else
                {
                    isEmpty = ConstantTable.Get(1516);
                }

                if ((byte)isEmpty != 0)
                {
                    // Bypass path: fills a range of output with a fixed byte, then copies one
                    // input byte into a fixed slot.
                    for (var k = ConstantTable.Get(1520); k < ConstantTable.Get(1532); k += ConstantTable.Get(1528))
                    {
                        output[k] = (byte)ConstantTable.Get(1524);
                    }
                    output[ConstantTable.Get(1536)] = bteInput[ConstantTable.Get(1540)];
                }
                else
                {
                    // The key is expanded on every call, before the state is loaded and before any
                    // round key is added.
                    ExpandKey(key);

                    int i;
                    for (i = ConstantTable.Get(1544); i < ConstantTable.Get(1560); i += ConstantTable.Get(1556))
                    {
                        // Places input byte i by remainder and quotient. If both divisors are 4,
                        // byte 5 goes to row 1, column 1, so consecutive bytes fill a column
                        // before moving on.
                        SharedSingleton37.Invoke(state, i % ConstantTable.Get(1548), i / ConstantTable.Get(1552), bteInput[i]);
                    }

                    // Decryption starts from the last round, so the key for round dataLength is
                    // removed first.
                    AddRoundKey(dataLength);

                    // Counts rounds downward, and each pass undoes one full round: row shift,
                    // substitution, round key, then column mix. The loop test compares a flag with
                    // a table constant instead of testing i directly.
                    for (i = dataLength - ConstantTable.Get(1564);
                         (i < ConstantTable.Get(1572) ? 1 : 0) == ConstantTable.Get(1576);
                         i -= ConstantTable.Get(1568))
                    {
                        InvShiftRows();
                        InvSubBytes();
                        AddRoundKey(i);
                        InvMixColumns();
                    }

                    // The tail is a round without InvMixColumns, finished by one more AddRoundKey
                    // at a round number taken from the table.
                    InvShiftRows();

                    InvSubBytes();

                    AddRoundKey(ConstantTable.Get(1580));

                    for (var j = ConstantTable.Get(1584); j < ConstantTable.Get(1600); j += ConstantTable.Get(1596))
                    {
                        // Reads state back with the same index split used when loading, so the
                        // byte order in output mirrors the order in bteInput.
                        output[j] = SingletonHolder113.Invoke(state, j % ConstantTable.Get(1588), j / ConstantTable.Get(1592));
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        #endregion
    }
}
