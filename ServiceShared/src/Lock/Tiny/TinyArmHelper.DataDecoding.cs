/*
 * Turns a byte array passed as obj into a string, using one of three decoding layouts chosen by
 * the integer value of iWhichData. In each layout, when GetKeyAes(obj, rProg) returns true, three
 * values read from the buffer through DalnoroFloat.DoubleUC are combined by CrcDouble into RCRC,
 * and a slice of the buffer is copied into the shared KeyAes field that every later
 * CryptAES128_CFB128 call reads. Decrypted bytes are XORed with RCRC and rProg, rebuilt through
 * UintUC and summed, and text is produced only when that sum equals a checksum stored in the
 * buffer. Each offset, length and selector comes from ConstantTable.Get. A selector that matches
 * no layout, or a failed checksum, yields String.Empty.
 */
using System;
using System.Text;
using ArmLockChecking;


namespace ServiceShared.Lock.Tiny
{
    public partial class TinyArmHelper
    {

        /// <summary>
        /// obj must be a Byte[]: any other non-null type throws from a cast that sits outside the
        /// try blocks, while a null obj passes the cast and fails inside a try, so the result is
        /// empty. Only the low byte of rProg affects the decrypted bytes, because each XOR result
        /// is cut back to one byte.
        /// </summary>
        public string DecodData(object obj, ARM.IWhichData iWhichData, UInt32 rProg)
        {
            UInt16 cKey;
            Int32 iii;

            // These buffers are sized by the table; dec is passed by ref to every cipher call and
            // reused, so each call overwrites what the previous one left there.
            Byte[] IV = new Byte[ConstantTable.Get(2060)];
            Char[] chr;
            Byte[] key = new Byte[ConstantTable.Get(2064)];
            Byte[] dec = new Byte[ConstantTable.Get(2068)];
            Byte[] res;
            Byte[] bbb = new Byte[ConstantTable.Get(2072)];
            Byte[] b;
            Int32 j, n;
            Int32 crcPos, firstLen, dataLen, blockLen;
            Byte c1, c2;
            Double cb_b1, cb_b2, cb_b3, cb_b4;
            UInt32 b1;

            // RCRC keeps this table default whenever GetKeyAes returns false, and it is then XORed
            // in unchanged.
            UInt32 RCRC = (UInt32)ConstantTable.Get(2076);
            String ss = String.Empty;
            Int32 which = (Int32)iWhichData;

            Int32 init = ConstantTable.Get(2080);
            blockLen = init;
            dataLen = init;
            firstLen = init;
            crcPos = init;
            Int32 l = init;

            // The condition is true when which equals either of the first two table values and the
            // value at 2096 is non-zero; otherwise it is true only when which equals the value at
            // 2092.
            if ((!(which != ConstantTable.Get(2084) && which != ConstantTable.Get(2088))
                    ? ConstantTable.Get(2096)
                    : (which == ConstantTable.Get(2092) ? 1 : 0)) != 0)
            {
                b = (Byte[])obj;
                try
                {

                    // GetKeyAes must run before any cipher call, because the copy below replaces
                    // KeyAes; when it returns false, KeyAes keeps whatever an earlier call left in
                    // it.
                    if (GetKeyAes(obj, rProg))
                    {
                        cb_b2 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2100));
                        cb_b3 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2104));
                        cb_b4 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2108));
                        RCRC = CrcDouble(cb_b2, cb_b3, cb_b4);
                        for (j = ConstantTable.Get(2112); j < ConstantTable.Get(2124); j += ConstantTable.Get(2120)) KeyAes[j] = ((Byte[])obj)[j + ConstantTable.Get(2116)];
                    }

                    // n and n2 are single bytes that steer UintUC for the first and second halves;
                    // cKey and TCRC are the two stored checksums, each built from a byte pair by
                    // UshortDouble.
                    n = ((Byte[])obj)[ConstantTable.Get(2128)];
                    Int32 n2 = ((Byte[])obj)[ConstantTable.Get(2132)];
                    c1 = ((Byte[])obj)[ConstantTable.Get(2136)];
                    c2 = ((Byte[])obj)[ConstantTable.Get(2140)];
                    cKey = UshortDouble(c1, c2);

                    c1 = ((Byte[])obj)[ConstantTable.Get(2144)];
                    c2 = ((Byte[])obj)[ConstantTable.Get(2148)];
                    UInt16 TCRC = UshortDouble(c1, c2);

                    // IV and key are separate slices of the input, each passed through the cipher
                    // on its own to produce one half of the result.
                    for (j = ConstantTable.Get(2152); j < ConstantTable.Get(2164); j += ConstantTable.Get(2160)) IV[j] = b[j + ConstantTable.Get(2156)];
                    for (j = ConstantTable.Get(2168); j < ConstantTable.Get(2180); j += ConstantTable.Get(2176)) key[j] = b[j + ConstantTable.Get(2172)];
                    CryptAES128_CFB128(IV, ref dec, KeyAes);

                    for (j = ConstantTable.Get(2184); j < ConstantTable.Get(2192); j += ConstantTable.Get(2188))
                    {
                        // dec[j] ^ RCRC widens to UInt32 and the cast keeps its low 8 bits.
                        // Example: dec 0x5A with rProg 0x1234 gives 0x126E, which is stored as
                        // 0x6E.
                        dec[j] = (Byte)(dec[j] ^ RCRC);
                        dec[j] = (Byte)(dec[j] ^ rProg);
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2196));
                    // UintUC turns the decoded double into a UInt32, and GetBytes splits it in the
                    // platform's byte order; the loop stores those bytes in bbb in reverse index
                    // order.
                    b1 = UintUC(cb_b1, n);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2200); j < ConstantTable.Get(2212); j += ConstantTable.Get(2208))
                    {
                        bbb[ConstantTable.Get(2204) - j] = res[j];
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2216));
                    b1 = UintUC(cb_b1, n);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2220); j < ConstantTable.Get(2232); j += ConstantTable.Get(2228))
                        bbb[ConstantTable.Get(2224) - j] = res[j];

                    // iii is an Int32 sum of the first half of bbb; it is compared with the UInt16
                    // cKey after widening.
                    iii = ConstantTable.Get(2236);
                    for (j = ConstantTable.Get(2240); j < ConstantTable.Get(2248); j += ConstantTable.Get(2244))
                        iii += bbb[j];


                    // This second cipher pass overwrites dec, so the first half must already be
                    // copied into bbb at this point.
                    CryptAES128_CFB128(key, ref dec, KeyAes);
                    for (j = ConstantTable.Get(2252); j < ConstantTable.Get(2260); j += ConstantTable.Get(2256))
                    {
                        dec[j] = (Byte)(dec[j] ^ RCRC);
                        dec[j] = (Byte)(dec[j] ^ rProg);
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2264));
                    b1 = UintUC(cb_b1, n2);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2268); j < ConstantTable.Get(2280); j += ConstantTable.Get(2276))
                    {
                        bbb[ConstantTable.Get(2272) - j] = res[j];
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2284));
                    b1 = UintUC(cb_b1, n2);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2288); j < ConstantTable.Get(2300); j += ConstantTable.Get(2296))
                        bbb[ConstantTable.Get(2292) - j] = res[j];

                    // iii2 sums the second half of bbb, starting at the table offset added to the
                    // index.
                    Int32 iii2 = ConstantTable.Get(2304);
                    for (j = ConstantTable.Get(2308); j < ConstantTable.Get(2320); j += ConstantTable.Get(2316))
                        iii2 += bbb[ConstantTable.Get(2312) + j];

                    // If iii differs from cKey, the result depends only on whether the value at
                    // 2324 is non-zero; otherwise both checksums must match, iii2 against TCRC,
                    // before any output is built.
                    if ((iii != cKey ? ConstantTable.Get(2324) : (iii2 == TCRC ? 1 : 0)) != 0)
                    {
                        // Uses the same pattern as the outer selector: one branch builds text from
                        // the characters, the other builds a dashed hex string.
                        if ((which == ConstantTable.Get(2328)
                                ? ConstantTable.Get(2336)
                                : (which == ConstantTable.Get(2332) ? 1 : 0)) != 0)
                        {
                            // Encoding.Default depends on the runtime (ANSI code page on .NET
                            // Framework, UTF-8 on .NET Core and later). chr is indexed by byte
                            // position, so this assumes one character per byte. A shorter chr
                            // throws, and the catch then returns ss as far as it was built.
                            chr = Encoding.Default.GetChars(bbb);
                            for (j = ConstantTable.Get(2340); j < ConstantTable.Get(2348); j += ConstantTable.Get(2344))
                            {
                                ss += DalnoroCharacter.CharUChar(ref chr[j]);
                            }
                            ss = DalnoroString.StringAry(ss);
                        }
                        else if (which == ConstantTable.Get(2352))
                        {
                            ss = String.Empty;
                            Byte[] hex = new Byte[ConstantTable.Get(2356)];
                            for (j = ConstantTable.Get(2360); j < ConstantTable.Get(2368); j += ConstantTable.Get(2364))
                            {
                                hex[j] = bbb[j];
                            }
                            // BitConverter.ToString gives uppercase pairs joined by dashes, and
                            // removing the dashes leaves two characters per byte. Example: {0x0A,
                            // 0xFF} becomes "0A-FF" and then "0AFF".
                            ss = BitConverter.ToString(hex).Replace("-", String.Empty);
                            // The second Insert counts positions in the string that already
                            // contains the first dash; a position past the end throws, and the
                            // catch leaves ss as the undashed hex.
                            ss = ss.Insert(ConstantTable.Get(2372), "-");
                            ss = ss.Insert(ConstantTable.Get(2376), "-");
                        }
                    }
                }

                catch
                {
                }
            }

            else if ((!(which != ConstantTable.Get(2380) &&
                        which != ConstantTable.Get(2384) &&
                        which != ConstantTable.Get(2388))
                    ? ConstantTable.Get(2396)
                    : (which == ConstantTable.Get(2392) ? 1 : 0)) != 0)
            {
                // Sets the layout for this selector: l is the end offset for the key seeds, crcPos
                // holds n and cKey, firstLen and dataLen bound the two copy spans, and blockLen is
                // the cipher block count. A selector matching neither inner test leaves all five
                // at the init value.
                if (which == ConstantTable.Get(2400))
                {
                    l = ConstantTable.Get(2404);
                    crcPos = ConstantTable.Get(2408);
                    firstLen = ConstantTable.Get(2412);
                    dataLen = ConstantTable.Get(2416);
                    blockLen = ConstantTable.Get(2420);
                }
                else if ((!(which != ConstantTable.Get(2424) &&
                            which != ConstantTable.Get(2428))
                        ? ConstantTable.Get(2436)
                        : (which == ConstantTable.Get(2432) ? 1 : 0)) != 0)
                {
                    l = ConstantTable.Get(2440);
                    crcPos = ConstantTable.Get(2444);
                    firstLen = ConstantTable.Get(2448);
                    dataLen = ConstantTable.Get(2452);
                    blockLen = ConstantTable.Get(2456);
                }
                b = (Byte[])obj;
                try
                {

                    if (GetKeyAes(obj, rProg))
                    {
                        // The key seeds here are read backwards from l, not from fixed offsets as
                        // in the other layouts.
                        cb_b2 = DalnoroFloat.DoubleUC(b, l - ConstantTable.Get(2460));
                        cb_b3 = DalnoroFloat.DoubleUC(b, l - ConstantTable.Get(2464));
                        cb_b4 = DalnoroFloat.DoubleUC(b, l - ConstantTable.Get(2468));
                        RCRC = CrcDouble(cb_b2, cb_b3, cb_b4);
                        for (j = ConstantTable.Get(2472); j < ConstantTable.Get(2484); j += ConstantTable.Get(2480)) KeyAes[j] = ((Byte[])obj)[j + ConstantTable.Get(2476)];
                    }

                    // bb gathers the encrypted data into one contiguous array; the two loops below
                    // apply different source offsets before and after firstLen.
                    byte[] bb = new byte[dataLen * ConstantTable.Get(2488)];

                    n = ((byte[])obj)[crcPos];
                    c1 = ((byte[])obj)[crcPos + ConstantTable.Get(2492)];
                    c2 = ((byte[])obj)[crcPos + ConstantTable.Get(2496)];
                    cKey = UshortDouble(c1, c2);

                    for (int h = ConstantTable.Get(2500); h < firstLen; h += ConstantTable.Get(2508))
                    {
                        bb[h] = b[h + ConstantTable.Get(2504)];
                    }
                    for (int h = firstLen; h < dataLen * ConstantTable.Get(2520); h += ConstantTable.Get(2516))
                    {
                        bb[h] = b[h + ConstantTable.Get(2512)];
                    }
                    // Each block takes a stride-sized slice of bb as input to the cipher and
                    // writes the output back into b. b is the same array as obj, so the caller's
                    // buffer is overwritten in place.
                    for (int i = ConstantTable.Get(2524); i < blockLen; i += ConstantTable.Get(2560))
                    {
                        for (int j1 = ConstantTable.Get(2528); j1 < ConstantTable.Get(2540); j1 += ConstantTable.Get(2536))
                        {
                            IV[j1] = bb[i * ConstantTable.Get(2532) + j1];
                        }
                        CryptAES128_CFB128(IV, ref dec, KeyAes);
                        for (int j2 = ConstantTable.Get(2544); j2 < ConstantTable.Get(2556); j2 += ConstantTable.Get(2552))
                        {
                            b[ConstantTable.Get(2548) * i + j2] = dec[j2];
                        }
                    }
                    // The XOR result is a UInt32; GetBytes splits it and the table index picks
                    // which of its four bytes is kept.
                    for (j = ConstantTable.Get(2564); j < dataLen * ConstantTable.Get(2580); j += ConstantTable.Get(2576))
                    {
                        res = BitConverter.GetBytes(b[j] ^ RCRC);
                        b[j] = res[ConstantTable.Get(2568)];
                        res = BitConverter.GetBytes(b[j] ^ rProg);
                        b[j] = res[ConstantTable.Get(2572)];
                    }

                    iii = ConstantTable.Get(2584);
                    // Each group is read as a double from b, rebuilt by UintUC with n, and written
                    // back into b in reversed byte order. Every written byte is added to iii, so
                    // the checksum covers exactly the rebuilt data.
                    for (int i = ConstantTable.Get(2588); i < blockLen * ConstantTable.Get(2624); i += ConstantTable.Get(2620))
                    {
                        cb_b1 = DalnoroFloat.DoubleUC(b, i * ConstantTable.Get(2592));
                        b1 = UintUC(cb_b1, n);

                        res = BitConverter.GetBytes(b1);
                        for (j = ConstantTable.Get(2596); j < ConstantTable.Get(2616); j += ConstantTable.Get(2612))
                        {
                            b[i * ConstantTable.Get(2600) + j] = res[ConstantTable.Get(2604) - j];
                            iii += b[i * ConstantTable.Get(2608) + j];
                        }
                    }
                    // Only the first dataLen characters of the rebuilt buffer become text, and
                    // only when the rebuilt bytes sum to cKey.
                    if (iii == cKey)
                    {

                        chr = Encoding.Default.GetChars(b);
                        for (j = ConstantTable.Get(2628); j < dataLen; j += ConstantTable.Get(2632))
                        {
                            ss += DalnoroCharacter.CharUChar(ref chr[j]);
                        }
                        ss = DalnoroString.StringAry(ss);

                    }
                }
                catch
                {
                }
            }
            else if ((!(which != ConstantTable.Get(2636) &&
                        which != ConstantTable.Get(2640) &&
                        which != ConstantTable.Get(2644) &&
                        which != ConstantTable.Get(2648) &&
                        which != ConstantTable.Get(2652))
                    ? ConstantTable.Get(2660)
                    : (which == ConstantTable.Get(2656) ? 1 : 0)) != 0)
            {
                // In this layout l only sets how many bytes of bbb the checksum covers. Selectors
                // that pass the outer test but neither inner test leave l at init.
                if (which == ConstantTable.Get(2664))
                {
                    l = ConstantTable.Get(2668);
                }
                else if ((!(which != ConstantTable.Get(2672) &&
                            which != ConstantTable.Get(2676) &&
                            which != ConstantTable.Get(2680) &&
                            which != ConstantTable.Get(2684))
                        ? ConstantTable.Get(2692)
                        : (which == ConstantTable.Get(2688) ? 1 : 0)) != 0)
                {
                    l = ConstantTable.Get(2696);
                }
                b = (byte[])obj;
                try
                {
                    if (GetKeyAes(obj, rProg))
                    {
                        cb_b2 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2700));
                        cb_b3 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2704));
                        cb_b4 = DalnoroFloat.DoubleUC(b, ConstantTable.Get(2708));
                        RCRC = CrcDouble(cb_b2, cb_b3, cb_b4);

                        for (j = ConstantTable.Get(2712); j < ConstantTable.Get(2724); j += ConstantTable.Get(2720)) KeyAes[j] = ((Byte[])obj)[j + ConstantTable.Get(2716)];
                    }

                    n = ((byte[])obj)[ConstantTable.Get(2728)];
                    c1 = ((byte[])obj)[ConstantTable.Get(2732)];
                    c2 = ((byte[])obj)[ConstantTable.Get(2736)];
                    cKey = UshortDouble(c1, c2);

                    // Iv1 is the only cipher input in this layout, so a single decrypted block
                    // supplies all of bbb.
                    Byte[] Iv1 = new byte[ConstantTable.Get(2740)];

                    for (j = ConstantTable.Get(2744); j < ConstantTable.Get(2756); j += ConstantTable.Get(2752)) Iv1[j] = b[j + ConstantTable.Get(2748)];


                    CryptAES128_CFB128(Iv1, ref dec, KeyAes);

                    for (j = ConstantTable.Get(2760); j < ConstantTable.Get(2768); j += ConstantTable.Get(2764))
                    {
                        dec[j] = (Byte)(dec[j] ^ RCRC);
                        dec[j] = (Byte)(dec[j] ^ rProg);
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2772));
                    b1 = UintUC(cb_b1, n);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2776); j < ConstantTable.Get(2788); j += ConstantTable.Get(2784))
                    {
                        bbb[ConstantTable.Get(2780) - j] = res[j];
                    }

                    cb_b1 = DalnoroFloat.DoubleUC(dec, ConstantTable.Get(2792));
                    b1 = UintUC(cb_b1, n);
                    res = BitConverter.GetBytes(b1);

                    for (j = ConstantTable.Get(2796); j < ConstantTable.Get(2808); j += ConstantTable.Get(2804))
                        bbb[ConstantTable.Get(2800) - j] = res[j];

                    iii = ConstantTable.Get(2812);
                    // iii sums bbb from the start index up to l, so the checksum length differs by
                    // selector.
                    for (j = ConstantTable.Get(2816); j < l; j += ConstantTable.Get(2820))
                        iii += bbb[j];

                    if (iii == cKey)
                    {
                        // One selector returns text; the listed others return a number built from
                        // two hardware fields.
                        if (which == ConstantTable.Get(2824))
                        {
                            chr = Encoding.Default.GetChars(bbb);
                            for (j = ConstantTable.Get(2828); j < ConstantTable.Get(2836); j += ConstantTable.Get(2832))
                            {
                                ss += DalnoroCharacter.CharUChar(ref chr[j]);
                            }

                            ss = DalnoroString.StringAry(ss);
                        }
                        else if ((!(which != ConstantTable.Get(2840) &&
                                    which != ConstantTable.Get(2844) &&
                                    which != ConstantTable.Get(2848) &&
                                    which != ConstantTable.Get(2852))
                                ? ConstantTable.Get(2860)
                                : (which == ConstantTable.Get(2856) ? 1 : 0)) != 0)
                        {
                            UInt16 hwRevision, hwType;
                            // When the marker byte equals the table value, both fields get the
                            // same default; otherwise each is read from a byte pair through
                            // UshortDouble.
                            if (bbb[ConstantTable.Get(2864)] == ConstantTable.Get(2868))
                            {
                                int none = ConstantTable.Get(2872);
                                hwRevision = (UInt16)none;
                                hwType = (UInt16)none;
                            }
                            else
                            {
                                hwType = UshortDouble(bbb[ConstantTable.Get(2876)], bbb[ConstantTable.Get(2880)]);
                                hwRevision = UshortDouble(bbb[ConstantTable.Get(2884)], bbb[ConstantTable.Get(2888)]);
                            }
                            // j is reused to hold the combined value, which StringInt turns into
                            // the returned string.
                            j = ShortPair(hwType, hwRevision);
                            ss = DalnoroString.StringInt(ref j);
                        }
                    }
                }
                catch
                {
                }
            }
            // Returns String.Empty when no layout matched or a checksum failed; after a caught
            // exception it returns whatever ss held at that point.
            return ss;
        }

    }

}
