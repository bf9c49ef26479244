/*
 * Reads the two premium pictures from the resources named after this type's full name; GetObject
 * gives null for a missing entry, and the cast passes that null on.
 */
using System.Drawing;
using System.Resources;

namespace Gartetix.DradaVo.LicenceUi
{
    /// <summary>
    /// The pictures of Resource.resx.
    /// </summary>
    internal static class Resource
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager(typeof(Resource));

        internal static Bitmap premium_16x16
        {
            get { return (Bitmap)_resourceManager.GetObject("premium_16x16"); }
        }

        internal static Bitmap premium_32x32
        {
            get { return (Bitmap)_resourceManager.GetObject("premium_32x32"); }
        }
    }
}
