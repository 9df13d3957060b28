namespace BreakMyBricks
{
    /// <summary>
    /// The game's settings as BaseClass reads them from and writes them to Config.xml.
    /// </summary>
    public class Configuration
    {
        private bool _vibrate;
        private int _vibrateTime;
        private bool _playSound;
        private int _speed;

        public bool Vibrate
        {
            get { return _vibrate; }
            set { _vibrate = value; }
        }

        public int VibrateTime
        {
            get { return _vibrateTime; }
            set { _vibrateTime = value; }
        }

        public bool PlaySound
        {
            get { return _playSound; }
            set { _playSound = value; }
        }

        public int Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
    }
}
