/*
 * Converts an object to bytes, passes them through two chained computations keyed by table
 * constants, then either compares the result with a given value or returns it; if either
 * computation throws, a table-defined default is returned instead.
 */
using System;
using System.Linq;
using ArmLockChecking;

namespace ServiceShared.Lock.Tiny
{
    public class TinyArmHelper
    {
        public bool FuncFirst(object obj, uint randProg)
        {
            // Returned unchanged if either computation below throws.
            bool res = ConstantTable.Get(17264) != 0;
            // Cast runs outside the try, so its exceptions reach the caller.
            var axa = ByteArrayConverter.Cast(obj);
            try
            {
                var va = SharedSingleton58.Compute(axa, ConstantTable.Get(17268));
                var iae = SingletonHolder104.Compute(this, va, ConstantTable.Get(17272));
                // True only when the computed value equals randProg.
                res = iae == randProg;
            }
            catch (Exception ex)
            {
            }
            return res;
        }



        public uint FuncSecond(object obj)
        {
            // Fallback returned when either computation fails.
            uint res = (uint)ConstantTable.Get(17276);
            var axa = ByteArrayConverter.Cast(obj);
            try
            {
                var va = SharedSingleton58.Compute(axa, ConstantTable.Get(17280));
                res = SingletonHolder104.Compute(this, va, ConstantTable.Get(17284));
            }
            catch (Exception ex)
            {
            }
            return res;
        }
    }
}
