namespace RalreTra.Domain.PropertiesCalculators
{
    /// <summary>
    /// Holds the calculator that SwitchlistObject's view properties use; the client may set its own.
    /// </summary>
    public static class SwitchlistObjectCalculation
    {
        public static ISwitchlistObjectCalculator CurrentCalculator { get; private set; } = new SwitchlistObjectCalculator();

        public static void SetupCalculator(ISwitchlistObjectCalculator calculator)
        {
            CurrentCalculator = calculator;
        }
    }
}
