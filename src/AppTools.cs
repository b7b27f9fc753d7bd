using System;
using System.Windows.Media;

namespace WpfApplication10
{
    /// <summary>
    /// Helpers shared by the levels.
    /// </summary>
    public class AppTools
    {
        /// <summary>
        /// Plays a sound file such as "sunete/blip.wav" with a MediaPlayer, as level2 does inline.
        /// </summary>
        public void PlaySound(string path)
        {
            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri(path, UriKind.Relative));
            sound.Play();
        }
    }
}
