namespace RalreTra.Domain.PropertiesCalculators
{
    /// <summary>
    /// Builds display strings for a switch entry; the results are text for display, not stored
    /// values.
    /// </summary>
    public interface ISwitchlistObjectCalculator
    {
        // Calculate the last-seen property.
        string CalcLastSeenView(RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject switchList);

        // Calculate the up time view complex type for time in seconds.
        string CalcUpTimeView(RalreTra.Domain.Domain.SwitchDomain.SwitchlistObject switchList);
    }
}
