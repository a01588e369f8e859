using System.Drawing;
using System.Windows.Forms;

namespace TipiGui
{
    /// <summary>
    /// Button that shows an image beside or instead of its text, drawn in the style Stile names.
    /// Its back colour may be transparent.
    /// </summary>
    public class IconButton : Button
    {
        public enum StileBottone
        {
            Normale,
        }

        public IconButton()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public StileBottone Stile { get; set; }

        /// <summary>
        /// When set, the image is stretched over the whole button instead of drawn at its own size.
        /// </summary>
        public bool IsImageFitToButton { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.IsImageFitToButton && this.Image != null)
                e.Graphics.DrawImage(this.Image, this.ClientRectangle);
        }
    }
}
