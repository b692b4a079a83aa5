/*
 * Carries the MapPositionChangedState given to the constructor in the public State field.
 */
namespace MapEngine
{
    public class MapPositionChangedEventArgs
    {
        public MapPositionChangedEventArgs(MapPositionChangedState state)
        {
            State = state;
        }

        public MapPositionChangedState State;
    }
}
