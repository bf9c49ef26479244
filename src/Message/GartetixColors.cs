using System.Drawing;

namespace Gartetix.DradaVo.Message
{
    /// <summary>
    /// The product's colours.
    /// </summary>
    public static class GartetixColors
    {
        /// <summary>
        /// Background of the message dialog and the premium notice; white bold text reads on it.
        /// </summary>
        public static readonly Color MessageDialogBackground = Color.FromArgb(31, 56, 100);
    }
}
