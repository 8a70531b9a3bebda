/*
 * Turns three doubles into an unsigned integer by summing many products, each built from one
 * helper applied to p, one to k and one to z. Every helper reads its coefficients from
 * ConstantTable at a base index plus multiples of 8. FuncBig reads a fallback integer first and
 * then builds three partial sums, s, t and u. It passes their total, along with one more constant,
 * through Merger and then Diagnoser. If any step throws, the fallback is returned.
 */
using ArmLockChecking;

namespace ServiceShared.Lock.Tiny
{
    public class TinyArmHelper
    {
        public uint FuncBig(double p, double k, double z)
        {
            // This is read before the try block, so it stays the result if any later call throws.
            uint retval = (uint)ConstantTable.GetInteger(17288);
            {
                try
                {
                    // Each call's base index is the previous base plus that helper's span, so the
                    // constant blocks sit back to back. For example, Weighted(17316) spans 120
                    // entries, so the next divisor is C(17436).
                    double h = Linear(17292, p) * (Weighted(17316, k) / C(17436)) * Linear(17444, z);
                    double i = Scaled(17468, p) * Stretched(17564, k) * Scaled(17596, z);
                    double fx = Falling(17692, p) * FallingWeighted(17796, k);
                    double j = fx * Scaled(17932, z);
                    double hq = C(18028) * Curve(18036, p);
                    double l = hq / C(18116) * FallingWeighted(18124, k) * Falling(18260, z);
                    double m = Scaled(18364, p) * (Weighted(18460, k) / C(18580)) * Linear(18588, z);
                    double n = Falling(18612, p) * Stretched(18716, k) * Linear(18748, z);
                    double o = Falling(18772, p) * Stretched(18876, k) * Scaled(18908, z);
                    double q = Linear(19004, p) * (Weighted(19028, k) / C(19148)) * Scaled(19156, z);
                    double r = Linear(19252, p) * FallingWeighted(19276, k) * Falling(19412, z);
                    // s sums the nine products h through r.
                    double s = h + i + j + l + m + n + o + q + r;
                    double wf = Linear(19516, p) * Stretched(19540, k) * Scaled(19572, z);
                    double yk = wf + Scaled(19668, p) * Stretched(19764, k) * Falling(19796, z);
                    double zw = Linear(19900, p) * (Weighted(19924, k) / C(20044));
                    double acj = yk + zw * Falling(20052, z) + Linear(20156, p) * Stretched(20180, k) * Falling(20212, z);
                    double aen = Scaled(20316, p) * (Weighted(20412, k) / C(20532));
                    double afl = acj + aen * Scaled(20540, z);
                    double agh = C(20636) * Curve(20644, p);
                    double aip = afl + agh / C(20724) * (Weighted(20732, k) / C(20852)) * Falling(20860, z);
                    double akv = Falling(20964, p) * (Weighted(21068, k) / C(21188));
                    double alv = aip + akv * Falling(21196, z);
                    double aod = Falling(21300, p) * FallingWeighted(21404, k);
                    double apd = alv + aod * Falling(21540, z);
                    // t is built as a running sum through the chain of intermediate variables,
                    // ending with this last product.
                    double t = apd + Falling(21644, p) * FallingWeighted(21748, k) * Linear(21884, z);
                    double atw = Falling(21908, p) * (Weighted(22012, k) / C(22132));
                    double awo = atw * Linear(22140, z) + Scaled(22164, p) * FallingWeighted(22260, k) * Linear(22396, z);
                    double azb = awo + Linear(22420, p) * FallingWeighted(22444, k) * Linear(22580, z) + Linear(22604, p) * Stretched(22628, k) * Linear(22660, z);
                    double bbn = azb + Linear(22684, p) * FallingWeighted(22708, k) * Scaled(22844, z);
                    double bdt = Scaled(22940, p) * FallingWeighted(23036, k);
                    double bgc = bbn + bdt * Scaled(23172, z) + Scaled(23268, p) * Stretched(23364, k) * Linear(23396, z);
                    double bii = Falling(23420, p) * (Weighted(23524, k) / C(23644));
                    double bje = C(23652) * Curve(23660, z);
                    // u continues the same pattern: bgc carries the sum so far, and two more
                    // products are added.
                    double u = bgc + bii * (bje / C(23740)) + Falling(23748, p) * Stretched(23852, k) * Falling(23884, z);
                    retval = (uint)Diagnoser.Invoke(Merger.Invoke(s + t + u, C(23988)));
                }
                catch
                {
                }
            }
            return retval;
        }

        private static double C(int index)
        {
            return ConstantTable.GetDouble(index);
        }

        private static double Curve(int index, double x)
        {
            // The quartic in x alternates signs and uses entries index+16 through index+48.
            double inner = Aggregate.Invoke(C(index + 16) * x * x * x * x - C(index + 24) * x * x * x + C(index + 32) * x * x - C(index + 40) * x + C(index + 48));
            // Curve reads entries index through index+72, a span of 80. Callers place it
            // accordingly: Scaled(17468) calls Curve(17476) and then divides by C(17556).
            return Merger.Invoke(C(index) * x * x + C(index + 8) * inner + C(index + 56) * x - C(index + 64), C(index + 72));
        }

        private static double Scaled(int index, double x)
        {
            return C(index) * Curve(index + 8, x) / C(index + 88);
        }

        private static double Weighted(int index, double x)
        {
            return C(index) * Merger.Invoke(C(index + 8), C(index + 16)) * Merger.Invoke(C(index + 24), C(index + 32)) * Curve(index + 40, x);
        }

        private static double Linear(int index, double x)
        {
            // Uses three entries, so Linear(17292) reads 17292, 17300 and 17308.
            return (C(index) * x - C(index + 8)) / C(index + 16);
        }

        private static double Stretched(int index, double x)
        {
            return C(index) * (C(index + 8) * x - C(index + 16)) / C(index + 24);
        }

        private static double Falling(int index, double x)
        {
            // Curve starts at index+24, so Falling spans 104 entries. Falling(17692) is followed
            // by FallingWeighted(17796).
            return -(C(index) * x - C(index + 8)) / (C(index + 16) * Curve(index + 24, x));
        }

        private static double FallingWeighted(int index, double x)
        {
            // Weighted starts at index+16 and spans 120 entries, so FallingWeighted spans 136.
            // FallingWeighted(17796) is followed by Scaled(17932).
            return -(C(index) * x - C(index + 8)) / Weighted(index + 16, x);
        }
    }
}
