namespace Assets.Scripts.Data
{
    /// <summary>
    /// Both on at start; not kept between runs.
    /// </summary>
    static class GlobalSettings
    {
        public static bool MusicEnabled = true;
        public static bool SFXEnabled = true;
    }
}
