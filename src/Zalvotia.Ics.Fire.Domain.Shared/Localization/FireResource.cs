namespace Zalvotia.Ics.Fire.Localization
{
    /// <summary>
    /// Marker of the Fire texts, kept in FireResource.resx beside this file.
    /// </summary>
    public class FireResource
    {
    }
}
