using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace LanbeVex.Classes
{
    /// <summary>
    /// The look of the quick text: a font, the nine colours its text is blended through, the point
    /// size, and a background of an image or a two-colour gradient.
    /// </summary>
    public class FontSettings
    {
        public SerializableFont PlayerFont { get; set; } = (SerializableFont)new Font("Calibri", 42F, FontStyle.Regular);

        /// <summary>
        /// At most nine colours, one per colour panel of the font settings window.
        /// </summary>
        [XmlIgnore]
        public Color[] FontColor { get; set; } = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(135, 206, 250), Color.FromArgb(255, 128, 0),
            Color.FromArgb(124, 252, 0), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 128, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0), Color.White };

        [XmlArray("FontColor")]
        public int[] FontColorArgb
        {
            get { return FontColor == null ? null : FontColor.Select(c => c.ToArgb()).ToArray(); }
            set { FontColor = value == null ? null : value.Select(Color.FromArgb).ToArray(); }
        }

        /// <summary>
        /// Point size of the quick text; one of the sizes the font settings window lists.
        /// </summary>
        public int FontSize { get; set; } = 50;

        public bool UseBackground { get; set; }
        public bool BacgroundTile { get; set; }
        public string BackgroundPath { get; set; } = "";

        /// <summary>
        /// The two colours of the background gradient.
        /// </summary>
        public GradientColor Color1 { get; set; } = new GradientColor { LineColor = Color.Red };
        public GradientColor Color2 { get; set; } = new GradientColor { LineColor = Color.Cyan };
    }

    public class GradientColor
    {
        [XmlIgnore]
        public Color LineColor { get; set; }

        [XmlElement("LineColor")]
        public int LineColorArgb
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }
    }
}
