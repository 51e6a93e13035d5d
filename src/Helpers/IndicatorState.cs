namespace LayoutIndicator.Helpers
{
    // какая раскладка уже показана индикатором (-1: никакая)
    public class IndicatorState
    {
        public int ShowedLayoutIndex { get; set; } = -1;

        public bool IsLayoutShowed(uint layoutIndex)
        {
            return ShowedLayoutIndex == layoutIndex;
        }
    }
}
