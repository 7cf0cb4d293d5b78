/// <summary>
/// Mersenne Twister (MT19937) generator. The same seed, or the same seed array, always gives the
/// same sequence of draws.
/// </summary>
public sealed class SeededRandom {
    private readonly uint[] mag01 = new uint[]{0u, 2567483615u};
    private readonly uint[] state = new uint[624];
    /// <summary>
    /// 625 means the generator was never seeded, and the first NextUInt32 then falls back to seed
    /// 5489. Every constructor seeds before any draw.
    /// </summary>
    private int index = 625;
    // Constructors
    public SeededRandom() {
        // Millisecond is 0 to 999, so time seeding gives only 1000 distinct sequences, and
        // instances created in the same millisecond share one.
        this.InitState((uint)System.DateTime.Now.Millisecond);
    }
    /// <summary>Constructor using an <code>int</code> as seed.</summary>
    /// <param name="seed">the seed</param>
    public SeededRandom(int seed) {
        // A negative seed keeps its bits, so -1 becomes 4294967295.
        this.InitState((uint)seed);
    }
    /// <summary>Constructs the generator using the specified array of integers as a seed.</summary>
    /// <remarks>
    /// Your array must have a non-zero length.
    /// </remarks>
    /// <param name="seeds">The seeding array.</param>
    public SeededRandom(int[] seeds) {
        // A null array throws NullReferenceException. An empty one throws IndexOutOfRangeException
        // when InitByArray reads key[0].
        uint[] key = new uint[seeds.Length];
        for (int i = 0; i < seeds.Length; i++) {
            key[i] = (uint)seeds[i];
        }
        this.InitByArray(key, (uint)key.Length);
    }
    // Methods
    /// <returns>
    /// The largest value that <see cref="Next()"/> can return.
    /// </returns>
    public static int GetMaxValue() {
        return int.MaxValue;
    }
    /// <returns>
    /// A random integer between 0 and
    /// <see cref="int.MaxValue"/>
    /// (inclusive).
    /// </returns>
    public int Next() {
        return NextNonNegative();
    }
    /// <summary>
    /// Returns a pseudo-random, uniformly distributed
    /// <c>int</c>
    /// value
    /// between 0 and the specified value (both inclusive),
    /// drawn from this random number generator's sequence.
    /// </summary>
    public int NextUpTo(int max) {
        return this.NextInRange(0, max);
    }
    /// <summary>
    /// Returns a pseudo-random, uniformly distributed
    /// <c>int</c>
    /// value
    /// between the specified values (inclusive), drawn from this random number
    /// generator's sequence.
    /// </summary>
    public int NextInRange(int min, int max) {
        if (min > max) {
            int swap = max;
            max = min;
            min = swap;
        }
        // Arguments may come in either order. Example: min 1 and max 6 give Floor(6 * u + 1) with
        // u in [0, 1), so each of 1 to 6 has equal weight.
        return (int)System.Math.Floor(((long)max - min + 1) * NextDoubleHalfOpen() + min);
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>float</c>
    /// value
    /// between 0.0 and 1.0 (exclusive), drawn from this random number generator's
    /// sequence.
    /// </returns>
    public float NextSingle() {
        return (float)NextDoubleHalfOpen();
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>float</c>
    /// value
    /// between 0.0 and 1.0, drawn from this random number generator's sequence.
    /// </returns>
    public float NextSingleAlt(bool includeOne) {
        if (includeOne) {
            return (float)NextDoubleClosed();
        }
        return (float)NextDoubleHalfOpen();
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>float</c>
    /// value
    /// between 0.0 and 1.0, drawn from this random number generator's sequence,
    /// exclusive of both endpoint values.
    /// </returns>
    public float NextSingleInclusive() {
        return (float)NextDoubleOpen();
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>double</c>
    /// value
    /// between 0.0 and 1.0 (exclusive), drawn from this random number generator's
    /// sequence.
    /// </returns>
    public double NextDouble() {
        return NextDoubleHalfOpen();
    }
    /// <summary>
    /// Returns a pseudo-random, uniformly distributed
    /// <c>double</c>
    /// value
    /// between 0.0 and 1.0, drawn from this random number generator's sequence;
    /// 1.0 is included when the argument is true.
    /// </summary>
    public double NextDoubleAlt(bool includeOne) {
        if (includeOne) {
            return NextDoubleClosed();
        }
        return NextDoubleHalfOpen();
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>double</c>
    /// value
    /// between 0.0 and 1.0, drawn from this random number generator's sequence,
    /// exclusive of both endpoint values.
    /// </returns>
    public double NextDoubleInclusive() {
        // The result lies strictly between 0 and 1. The smallest value is 0.5 * 2^-32 and the
        // largest is (2^32 - 0.5) * 2^-32.
        return NextDoubleOpen();
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed
    /// <c>double</c>
    /// value
    /// between 0.0 and 1.0 (exclusive), drawn from this random number generator's
    /// sequence.
    /// </returns>
    /// <remarks>
    /// The value is built from two draws and has 53 bits of precision.
    /// </remarks>
    public double NextDoubleHighRes() {
        return NextDouble53();
    }
    /// <summary>
    /// Re-seeds the generator from the current time, like
    /// <code><see cref="SeededRandom()"/></code>
    /// .
    /// </summary>
    public void Reseed() {
        this.InitState((uint)System.DateTime.Now.Millisecond);
    }
    public void ReseedFrom(int seed) {
        this.InitState((uint)seed);
    }
    public void ReseedFromArray(int[] seeds) {
        uint[] key = new uint[seeds.Length];
        for (int i = 0; i < seeds.Length; i++) {
            key[i] = (uint)seeds[i];
        }
        this.InitByArray(key, (uint)key.Length);
    }
    private void InitState(uint seed) {
        state[0] = seed & uint.MaxValue;
        // The loop leaves index at 624, so the next draw regenerates the whole block before
        // reading.
        index = 1;
        while (index < 624) {
            // The multiplication wraps modulo 2^32, which is the 32-bit arithmetic the algorithm
            // relies on.
            state[index] = (uint)((long)(ulong)(1812433253u * (state[index - 1] ^ state[index - 1] >> 30)) + index);
            state[index] &= uint.MaxValue;
            index++;
        }
    }
    private void InitByArray(uint[] key, uint keyLength) {
        // Mixing always starts from the fixed seed 19650218, so equal keys yield equal states.
        this.InitState(19650218u);
        int i = 1;
        int j = 0;
        // This runs max(624, keyLength) steps, so every state word and every key word is mixed at
        // least once.
        int k = (int)(624u > keyLength ? 624u : keyLength);
        for (; k > 0; k--) {
            state[i] = (uint)((long)(ulong)((state[i] ^ (state[i - 1] ^ state[i - 1] >> 30) * 1664525u) + key[j]) + j);
            state[i] &= uint.MaxValue;
            i++;
            j++;
            if (i >= 624) {
                // i restarts at 1 because every step reads state[i - 1]. Copying the last word
                // into state[0] carries the chain across the wrap.
                state[0] = state[623];
                i = 1;
            }
            if (j >= (long)(ulong)keyLength) {
                j = 0;
            }
        }
        // A second pass of 623 steps mixes the state again without the key.
        k = 623;
        for (; k > 0; k--) {
            state[i] = (uint)((long)(ulong)(state[i] ^ (state[i - 1] ^ state[i - 1] >> 30) * 1566083941u) - i);
            state[i] &= uint.MaxValue;
            i++;
            if (i >= 624) {
                state[0] = state[623];
                i = 1;
            }
        }
        // Setting only the top bit guarantees a non-zero state whatever the key.
        state[0] = 2147483648u;
    }
    /// <summary>
    /// Returns an unsigned 32 bit random integer.
    /// </summary>
    private uint NextUInt32() {
        uint y;
        int kk;
        // The block is regenerated once all 624 words are used.
        if (index >= 624) {
            if (index == 625) {
                this.InitState(5489u);
            }
            kk = 0;
            // 227 is 624 - 397. This loop reads ahead at kk + 397. The next loop wraps to kk -
            // 227, which is kk + 397 - 624, and reads words already regenerated.
            for (; kk < 227; kk++) {
                // y is the top bit of one word joined to the low 31 bits of the next. mag01 adds
                // the matrix constant only when y is odd.
                y = state[kk] & 2147483648u | state[kk + 1] & 2147483647u;
                state[kk] = state[kk + 397] ^ y >> 1 ^ mag01[y & 1u];
            }
            for (; kk < 623; kk++) {
                y = state[kk] & 2147483648u | state[kk + 1] & 2147483647u;
                state[kk] = state[kk + -227] ^ y >> 1 ^ mag01[y & 1u];
            }
            y = state[623] & 2147483648u | state[0] & 2147483647u;
            state[623] = state[396] ^ y >> 1 ^ mag01[y & 1u];
            index = 0;
        }
        y = state[index++];
        // These are the tempering steps. The shifts and masks must stay exactly as they are for a
        // seed to reproduce the same outputs.
        y ^= y >> 11;
        y ^= y << 7 & 2636928640u;
        y ^= y << 15 & 4022730752u;
        y ^= y >> 18;
        return y;
    }
    /// <summary>
    /// Returns a random integer with a non-negative sign between 0 and
    /// <see cref="int.MaxValue"/>
    /// (inclusive).
    /// </summary>
    private int NextNonNegative() {
        // Dropping the lowest bit gives 0 to int.MaxValue, never negative.
        return (int)(NextUInt32() >> 1);
    }
    /// <summary>
    /// Returns a random number between 0.0 and 1.0 (both inclusive), with
    /// <see cref="double"/>
    /// precision.
    /// </summary>
    /// <remarks>
    /// This is NextUInt32() / (2^32 - 1).
    /// </remarks>
    private double NextDoubleClosed() {
        return NextUInt32() * 2.3283064370807974e-10;
    }
    /// <summary>Returns a double between 0.0 (inclusive) and 1.0 (exclusive).</summary>
    /// <remarks>
    /// This is NextUInt32() * 2^-32.
    /// </remarks>
    private double NextDoubleHalfOpen() {
        return NextUInt32() * 2.3283064365386963e-10;
    }
    /// <summary>
    /// Returns a random double between 0.0 and 1.0, exclusive
    /// of the endpoint values.
    /// </summary>
    /// <remarks>
    /// This is (NextUInt32() + 0.5) * 2^-32.
    /// </remarks>
    private double NextDoubleOpen() {
        return (NextUInt32() + 0.5) * 2.3283064365386963e-10;
    }
    /// <returns>
    /// A pseudo-random, uniformly distributed double value between 0.0 and 1.0 (exclusive).
    /// </returns>
    /// <remarks>
    /// This implementation combines 27 and 26 bits of two NextUInt32() draws into a
    /// 53 bit random number and divides it by 2^53.
    /// </remarks>
    private double NextDouble53() {
        // 6.7108864e+07 is 2^26, which places the 27 high bits above the 26 low ones, and the
        // multiplier is 2^-53. The largest result is (2^53 - 1) / 2^53, below 1.
        uint high = NextUInt32() >> 5;
        uint low = NextUInt32() >> 6;
        return (high * 6.7108864e+07 + low) * 1.1102230246251565e-16;
    }
}
