// Stand-in for WMPLib (the Windows Media Player COM interop, Windows only): only the members the Designer calls.
// A plain player that keeps its URL, volume and play state; it makes no sound.
namespace WMPLib
{
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3 }

    public class WindowsMediaPlayer
    {
        private string m_url = "";

        public WindowsMediaPlayer()
        {
            controls = new IWMPControls(this);
            settings = new IWMPSettings();
        }

        public IWMPControls controls { get; }
        public IWMPSettings settings { get; }
        public WMPPlayState playState { get; internal set; } = WMPPlayState.wmppsUndefined;

        /// <summary>The media to play; setting it stops what played before.</summary>
        public string URL
        {
            get { return m_url; }
            set
            {
                m_url = value ?? "";
                playState = WMPPlayState.wmppsStopped;
            }
        }
    }

    public class IWMPControls
    {
        private readonly WindowsMediaPlayer m_player;

        internal IWMPControls(WindowsMediaPlayer player)
        {
            m_player = player;
        }

        public void play()
        {
            if (m_player.URL.Length > 0)
                m_player.playState = WMPPlayState.wmppsPlaying;
        }

        public void stop()
        {
            m_player.playState = WMPPlayState.wmppsStopped;
        }
    }

    public class IWMPSettings
    {
        private int m_volume = 50;

        /// <summary>Volume 0..100.</summary>
        public int volume
        {
            get { return m_volume; }
            set { m_volume = value < 0 ? 0 : value > 100 ? 100 : value; }
        }
    }
}
