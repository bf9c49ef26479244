using System;
using System.ComponentModel;
using System.Reflection;

namespace Gartetix.DradaVo.LicenceUi
{
    /// <summary>
    /// Removes event handlers through reflection.
    /// </summary>
    internal static class cEventHelper
    {
        /// <summary>
        /// Drops every handler of every event that aTarget has: the delegates behind the event fields of its type
        /// and its base types and, for a component, every entry of its Events list.
        /// </summary>
        public static void RemoveAllEventHandlers(object aTarget)
        {
            for (Type vType = aTarget.GetType(); vType != null; vType = vType.BaseType)
            {
                foreach (EventInfo vEventInfo in vType.GetEvents(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    FieldInfo vFieldInfo = vType.GetField(vEventInfo.Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    if (vFieldInfo != null && typeof(Delegate).IsAssignableFrom(vFieldInfo.FieldType))
                    {
                        vFieldInfo.SetValue(aTarget, null);
                    }
                }
            }
            if (aTarget is Component)
            {
                // Dispose empties the list; the component goes on adding handlers to it.
                EventHandlerList vEventHandlerList = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aTarget, null);
                vEventHandlerList.Dispose();
            }
        }
    }
}
