namespace livewall.Utils
{
    /// <summary>
    /// Picks the word form for a count: one for 1, 21, 31...; few for 2-4, 22-24...; many for the
    /// rest, 11-14 included.
    /// </summary>
    static class Padej
    {
        public static string Get(int n, string one, string few, string many)
        {
            int n100 = n % 100;
            int n10 = n % 10;
            if (n100 >= 11 && n100 <= 14)
                return many;
            if (n10 == 1)
                return one;
            if (n10 >= 2 && n10 <= 4)
                return few;
            return many;
        }
    }
}
