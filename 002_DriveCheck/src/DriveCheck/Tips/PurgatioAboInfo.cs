namespace DriveCheck.Tips
{
    /// <summary>What the status boxes show of the partner program Purgatio (the defragmenter they recommend).</summary>
    class PurgatioAboInfo
    {
        private static readonly PurgatioAboInfo instance = new PurgatioAboInfo();

        public string program_name = Properties.Settings.Default.recommendedDefrag;

        public static PurgatioAboInfo GetInstance()
        {
            return instance;
        }
    }
}
