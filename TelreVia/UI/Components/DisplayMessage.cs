/*
 * Describes a message for the UI: either text with a font size or an image, each shown for a
 * number of seconds. Each constructor fills one form and leaves the other members at their
 * defaults.
 */
using System.Drawing;

namespace TelreVia.UI.Components
{
    public class DisplayMessage
    {
        public string Title { get; set; }
        public int DisplayTimeSeconds { get; set; }
        public float FontSize { get; set; }
        
        public System.Drawing.Image DisplayImage { get; set; }

        /// <summary>
        /// No constructor sets the Special members; assign them through their setters.
        /// </summary>
        public bool SpecialMultiline { get; set; }
        public string SpecialSubtitle { get; set; }
        public string SpecialTitle { get; set; }

        public DisplayMessage()
        { }
        public DisplayMessage(string _Title, float _FontSize, int _DisplayTimeSeconds)
        {
            this.Title = _Title;
            this.FontSize = _FontSize;
            this.DisplayTimeSeconds = _DisplayTimeSeconds;
        }
        public DisplayMessage(Image _DisplayImage, int _DisplayTimeSeconds)
        {
            this.DisplayImage = _DisplayImage;
            this.DisplayTimeSeconds = _DisplayTimeSeconds;
        }
    }
}
