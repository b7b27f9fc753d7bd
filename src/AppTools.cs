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
        /// Plays a sound file given by a path relative to the program's folder.
        /// </summary>
        public void PlaySound(string path)
        {
            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri(path, UriKind.Relative));
            sound.Play();
        }
    }
}
