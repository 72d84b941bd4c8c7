namespace EventManager
{
    /// <summary>
    /// Ids of the events a controller sends to its own window (ControllerBase.CallUIEvent). They are
    /// kept apart from the EventID values.
    /// </summary>
    public class UIEventID
    {
        public static uint SET_FORMATION_DATA = 101;
        public static uint INTIMACY_DIALOG = 102;
        public static uint SET_LOAD_VALUE = 103;
    }
}
