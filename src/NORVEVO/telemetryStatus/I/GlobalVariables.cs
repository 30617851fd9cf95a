/*
 * Holds process-wide static state: the public PlottUseAverage flag starts false and any code can
 * write to it.
 */
namespace NORVEVO.telemetryStatus.I
{
    public static class GlobalVariables
    {
        public static bool PlottUseAverage = false;
        
    }
}
