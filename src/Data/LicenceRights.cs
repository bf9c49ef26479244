namespace Gartetix.DradaVo.Data
{
    /// <summary>
    /// The rights that a licence grants, one a premium feature.
    /// </summary>
    public enum LicenceRights
    {
        /// <summary>Dropping an Outlook file on a company or an employee.</summary>
        DropOutlookFile
    }
}
