/*
 * Declares three event-sending overloads: an event id alone, with one named parameter value, or
 * with a dictionary of parameters.
 */
using System.Collections.Generic;

namespace Shared.Interfaces
{
    public interface IFirebaseAnalytics
    {
        void SendEvent(string eventId);
        void SendEvent(string eventId, string paramName, string value);
        void SendEvent(string eventId, IDictionary<string, string> parameters);
    }
}
