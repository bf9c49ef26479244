using System.Resources;

namespace Gartetix.DradaVo.Localization
{
    /// <summary>
    /// The localized strings of ProLocalization.resx.
    /// </summary>
    public static class ProLocalization
    {
        public static readonly ResourceManager resMan = new ResourceManager("Gartetix.DradaVo.LicenceUi.Localization.ProLocalization", typeof(ProLocalization).Assembly);
    }
}
