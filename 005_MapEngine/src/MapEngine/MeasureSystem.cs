using System;

namespace MapEngine
{
    public enum MeasureEnum
    {
        METRIC,
        US,
        NAUTICAL_MT,
        NAUTICAL_US
    }

    /// <summary>
    /// The units the maps are measured in, shared by every view; a change is told to all.
    /// </summary>
    public static class MeasureSystem
    {
        private static MeasureEnum currentMeasureSystem;

        public static event EventHandler CurrentMeasureSystemChanged;

        public static MeasureEnum CurrentMeasureSystem
        {
            get { return currentMeasureSystem; }
            set
            {
                currentMeasureSystem = value;
                EventHandler handler = CurrentMeasureSystemChanged;
                if (handler != null)
                    handler(null, EventArgs.Empty);
            }
        }
    }
}
