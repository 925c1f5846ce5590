using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static wrappers that forward straight to the FlurryAndroid plugin, so callers need no instance.
/// </summary>
public class GP8UtilityAnalytics : MonoBehaviour {

    /// <summary>
    /// Analyticses the log event.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    public static void AnalyticsLogEvent(string _eventName)
    {
        FlurryAndroid.logEvent(_eventName);
    }

    /// <summary>
    /// Analyticses the log event with parameters.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    /// <param name="_logEventDictionary">_log event dictionary.</param>
    public static void AnalyticsLogEventWithParameters(string _eventName, Dictionary<string,string> _logEventDictionary)
    {
        // The last argument false logs a plain event, not a timed one.
        FlurryAndroid.logEvent(_eventName, _logEventDictionary, false);
    }

    /// <summary>
    /// Analyticses the log timed event.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    public static void AnalyticsLogTimedEvent(string _eventName)
    {
        FlurryAndroid.logEvent(_eventName, true);
    }

    /// <summary>
    /// Analyticses the log timed event with parameters.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    /// <param name="_logEventDictionary">_log event dictionary.</param>
    public static void AnalyticsLogTimedEventWithParameters(string _eventName, Dictionary<string, string> _logEventDictionary)
    {
        FlurryAndroid.logEvent(_eventName, _logEventDictionary, true);
    }

    /// <summary>
    /// Analyticses the end timed event.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    public static void AnalyticsEndTimedEvent(string _eventName)
    {
        // Closes the timed event with this exact name, so it must match the name used when the
        // event was started.
        FlurryAndroid.endTimedEvent(_eventName);
    }

    /// <summary>
    /// Analyticses the end timed event with parameters.
    /// </summary>
    /// <param name="_eventName">_event name.</param>
    /// <param name="_logEventDictionary">_log event dictionary.</param>
    public static void AnalyticsEndTimedEventWithParameters(string _eventName, Dictionary<string, string> _logEventDictionary)
    {
        // Closes the running timed event of this name, with these parameters attached.
        FlurryAndroid.endTimedEvent(_eventName, _logEventDictionary);
    }
}
