namespace ProfileStatsViewer
{
    /// <summary>
    /// Stat name hash of the stat setup files: Jenkins' one-at-a-time hash of the lower-cased name.
    /// </summary>
    public static class Hash
    {
        public static int ComputeInt(string text)
        {
            uint hash = 0;
            foreach (char c in text.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }
    }
}
