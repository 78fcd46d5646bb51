/*
 * Bridges COM connection-point events from a source object to managed delegates. The event
 * provider wraps the source's IConnectionPointContainer and looks up the connection point lazily
 * on the first add_ call. Each add_ advises a new sink helper that holds one delegate plus the
 * cookie Advise returned. A sink receives every event call from the source but forwards only the
 * one whose delegate was set. remove_ unadvises the first matching sink. When the last sink goes,
 * or on Dispose or finalization, the connection point is released, so a later add_ starts over.
 */
using SolviTo.ActiveDS.Interop;

namespace SolviTo.Directory.Interop
{

    /// <summary>
    ///    Sink helper is a server side object which is used by ConnectionPointContainer's implementation
    /// to receive event calls from a server object and forward them to the managed client's event handlers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IRnaNamespaceEvents_SinkHelper : IRnaNamespaceEvents
    {

        /// <summary>
        ///    Sink helper constructor.
        /// </summary>
        internal IRnaNamespaceEvents_SinkHelper()
        {
            // Every delegate starts null, so each callback does nothing until one of the
            // provider's add_ methods fills in its single slot. The cookie stays 0 until Advise
            // supplies one.
            m_dwCookie = 0;
            m_OnNewChildrenDelegate = null;
            m_OnRemovedChildrenDelegate = null;
            m_OnChangedChildrenDelegate = null;
            m_OnResetDelegate = null;
            m_OnStateChangeDelegate = null;
            m_OnSecurityTokenChangeDelegate = null;
            m_OnFTDSchemaReloadDelegate = null;
            m_OnEventRenameDelegate = null;
            m_OnEventCopyDelegate = null;
            m_OnEventRestoreDelegate = null;
            m_OnReset2Delegate = null;
        }

        /// <summary>
        /// Gets called when new children are added to the RNA namespace.
        /// </summary>
        /// <param name="pIADsContainer">The RNAGroup being listened to</param>
        /// <param name="pIRnaNamespaceEntries">Information about the items that have been added.</param>
        public void OnNewChildren(IADsContainer pIADsContainer, RnaNamespaceEntries pIRnaNamespaceEntries)
        {
            // Only sinks from add_OnNewChildren have this delegate. Sinks advised for other events
            // also receive this call but fall through here. As a result a handler runs once for
            // each time it was added.
            if (m_OnNewChildrenDelegate != null)
            {
                // Both arguments go to the handler exactly as the COM call delivered them. Any
                // exception the handler throws propagates back out of this callback.
                m_OnNewChildrenDelegate(pIADsContainer, pIRnaNamespaceEntries);
                return;
            }
        }

        /// <summary>
        /// Gets called when one or more children are deleted from the RNA namespace.
        /// </summary>
        /// <param name="pIADsContainer">The RNAGroup being listened to</param>
        /// <param name="pIRnaNamespaceEntries">Informatin about the items that have been deleted.</param>
        public void OnRemovedChildren(IADsContainer pIADsContainer, RnaNamespaceEntries pIRnaNamespaceEntries)
        {
            // Fires only on sinks created by add_OnRemovedChildren. On every other sink the call
            // returns with no effect.
            if (m_OnRemovedChildrenDelegate != null)
            {
                m_OnRemovedChildrenDelegate(pIADsContainer, pIRnaNamespaceEntries);
                return;
            }
        }

        /// <summary>
        /// Gets called when children in the RNA namespace have changed.
        /// </summary>
        /// <param name="pIADsContainer">The RNAGroup being listened to</param>
        /// <param name="pIRnaNamespaceEntries">Information abot the items that have changed.</param>
        public void OnChangedChildren(IADsContainer pIADsContainer, RnaNamespaceEntries pIRnaNamespaceEntries)
        {
            // With no OnChangedChildren handler on this sink, the call simply returns without
            // error, whatever other delegates the provider holds on other sinks.
            if (m_OnChangedChildrenDelegate != null)
            {
                m_OnChangedChildrenDelegate(pIADsContainer, pIRnaNamespaceEntries);
                return;
            }
        }

        /// <summary>
        /// Gets called when the RNA namespace has been reset.
        /// </summary>
        /// <param name="pIADsContainer">Indicates the location in the RNAnamespace.</param>
        public void OnReset(IADsContainer pIADsContainer, object vReason)
        {
            // vReason is passed on as an untyped object without inspection. OnReset2 has the same
            // parameters but its own delegate, so a handler added for one never runs for the
            // other.
            if (m_OnResetDelegate != null)
            {
                m_OnResetDelegate(pIADsContainer, vReason);
                return;
            }
        }


        /// <summary>
        /// Gets called when the RNA namespace state has changed.
        /// </summary>
        /// <param name="pIADsContainer">Indicates the location in the RNAnamespace.</param>
        public void OnStateChange(IADsContainer pIADsContainer, object vReason)
        {
            // State changes and resets use separate delegates, so a state-change handler is not
            // told about resets and vice versa.
            if (m_OnStateChangeDelegate != null)
            {
                m_OnStateChangeDelegate(pIADsContainer, vReason);
                return;
            }
        }

        /// <summary>
        /// Forwards a security token change, with bstrNewSecurityToken passed through unchanged. It
        /// does nothing unless add_OnSecurityTokenChange created this sink.
        /// </summary>
        public void OnSecurityTokenChange(IADsContainer pIADsContainer, string bstrNewSecurityToken)
        {
            if (m_OnSecurityTokenChangeDelegate != null)
            {
                m_OnSecurityTokenChangeDelegate(pIADsContainer, bstrNewSecurityToken);
                return;
            }
        }

        /// <summary>
        /// Forwards a schema reload to the delegate set by add_OnFTDSchemaReload, passing vReason
        /// through unchanged. On any other sink it does nothing.
        /// </summary>
        public void OnFTDSchemaReload(IADsContainer pIADsContainer, object vReason)
        {
            if (m_OnFTDSchemaReloadDelegate != null)
            {
                m_OnFTDSchemaReloadDelegate(pIADsContainer, vReason);
                return;
            }
        }

        /// <summary>
        /// Hands both names to the rename delegate in the order received, source first. A sink not
        /// created by add_OnEventRename ignores the call.
        /// </summary>
        public void OnEventRename(IADsContainer pIADsContainer, string bstrSourceName, string bstrDestinationName)
        {
            if (m_OnEventRenameDelegate != null)
            {
                m_OnEventRenameDelegate(pIADsContainer, bstrSourceName, bstrDestinationName);
                return;
            }
        }

        /// <summary>
        /// Same forwarding as OnEventRename but through the copy delegate. A rename handler and a
        /// copy handler never see each other's events, even though both sinks receive both calls.
        /// </summary>
        public void OnEventCopy(IADsContainer pIADsContainer, string bstrSourceName, string bstrDestinationName)
        {
            if (m_OnEventCopyDelegate != null)
            {
                m_OnEventCopyDelegate(pIADsContainer, bstrSourceName, bstrDestinationName);
                return;
            }
        }

        /// <summary>
        /// Forwards a restore with vType and bstrDestinationApplicationName unchanged. It does
        /// nothing unless add_OnEventRestore created this sink.
        /// </summary>
        public void OnEventRestore(IADsContainer pIADsContainer, object vType, string bstrDestinationApplicationName)
        {
            if (m_OnEventRestoreDelegate != null)
            {
                m_OnEventRestoreDelegate(pIADsContainer, vType, bstrDestinationApplicationName);
                return;
            }
        }

        /// <summary>
        /// Forwards through m_OnReset2Delegate only. This is a separate event from OnReset, so
        /// observing it needs add_OnReset2.
        /// </summary>
        public void OnReset2(IADsContainer pIADsContainer, object vReason)
        {
            if (m_OnReset2Delegate != null)
            {
                m_OnReset2Delegate(pIADsContainer, vReason);
                return;
            }
        }

        /// <summary>
        /// OnNewChildren managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnNewChildrenEventHandler m_OnNewChildrenDelegate;

        /// <summary>
        /// OnRemovedChildren managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnRemovedChildrenEventHandler m_OnRemovedChildrenDelegate;

        /// <summary>
        /// OnChangedChildren managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnChangedChildrenEventHandler m_OnChangedChildrenDelegate;

        /// <summary>
        /// OnReset managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnResetEventHandler m_OnResetDelegate;

        /// <summary>
        /// OnStateChange managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;

        /// <summary>
        /// Gets called when the security token changed.
        /// </summary>
        public IRnaNamespaceEvents_OnSecurityTokenChangeEventHandler m_OnSecurityTokenChangeDelegate;

        /// <summary>
        /// Gets called when the Schema has been reloaded
        /// </summary>
        public IRnaNamespaceEvents_OnFTDSchemaReloadEventHandler m_OnFTDSchemaReloadDelegate;

        /// <summary>
        /// OnEventRename managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnEventRenameEventHandler m_OnEventRenameDelegate;

        /// <summary>
        /// OnEventCopy managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnEventCopyEventHandler m_OnEventCopyDelegate;

        /// <summary>
        /// OnEventRestore managed delegate.
        /// </summary>
        public IRnaNamespaceEvents_OnEventRestoreEventHandler m_OnEventRestoreDelegate;

        /// <summary>
        /// Gets called when Namespace reset.
        /// </summary>
        public IRnaNamespaceEvents_OnReset2EventHandler m_OnReset2Delegate;

        /// <summary>
        ///Connection Point cookie(unique within ConnectionPoint instance).
        /// </summary>
        public int m_dwCookie;
    }

    /// <summary>
    ///   Helper class to provide Add/Remove implementation for IRnaNamespaceEvents connection point container.
    /// </summary>
    internal sealed partial class IRnaNamespaceEvents_EventProvider : IRnaNamespaceEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The source object viewed as a connection point container, set once by the constructor.
        /// Init asks it for the connection point each time the provider goes from no sinks to one.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// EventSinkHelperList managed array.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        ///IConnectionPoint ref.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// IRnaNamespaceEvents_EventProvider initialization routine.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // IID of the event interface whose connection point is wanted; FindConnectionPoint
            // looks the point up by this value.
            System.Guid tmpIID = new System.Guid(0x575c7dc9, 0x3e4f, 0x4b4b, unchecked((byte)0x9e), unchecked((byte)0x28), unchecked((byte)0x9e), unchecked((byte)0xd8), unchecked((byte)0x0c), unchecked((byte)0x13), unchecked((byte)0xf4), unchecked((byte)0x28));
            // If the lookup throws, m_ConnectionPoint stays null and no list is created. The
            // calling add_ then propagates the exception, and the next add_ retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // Init creates a fresh, empty list each time it runs. remove_ and ReleaseSinks null
            // this list together with m_ConnectionPoint, so the code keeps the two either both
            // null or both set.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add handler for OnNewChildren event.
        /// </summary>
        public void add_OnNewChildren(IRnaNamespaceEvents_OnNewChildrenEventHandler A_1)
        {
            // Locking the provider serializes every add_ and remove_ across all events, since they
            // share m_ConnectionPoint and the sink list.
            lock (this)
            {
                // A null connection point means no sinks are advised, either on first use or after
                // the last one was removed, so Init must run before Advise.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Each add_ creates its own sink. Adding the same delegate twice advises two
                // sinks, and the handler then runs twice per event.
                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the source and returns the cookie that Unadvise
                // needs later. If Advise throws, the sink is never stored in the list.
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                // The delegate is set after Advise. An event raised in between reaches a sink
                // whose delegate is still null and is skipped.
                EvSink.m_OnNewChildrenDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnNewChildren event.
        /// </summary>
        public void remove_OnNewChildren(IRnaNamespaceEvents_OnNewChildrenEventHandler A_1)
        {
            // Locks the same provider, so removal cannot interleave with an add_ or with
            // ReleaseSinks.
            lock (this)
            {
                // A null list means nothing is advised. Removing at that point, or removing a
                // handler never added, is a silent no-op.
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is the total number of sinks for all events, taken before removal.
                    // Because the list is shared, a handler for another event keeps the connection
                    // point alive.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method, and for a combined delegate
                        // the whole invocation list. So a different delegate instance wrapping the
                        // same method still matches. Only sinks for this event have this field
                        // set.
                        if ((EvSink.m_OnNewChildrenDelegate != null) &&
                           EvSink.m_OnNewChildrenDelegate.Equals(A_1))
                        {
                            // The sink leaves the list before Unadvise, so if Unadvise throws, the
                            // list no longer holds that sink.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            // cnt counted this sink, so cnt <= 1 means the list is now empty.
                            // Example: sinks for OnNewChildren and OnReset give cnt 2, and
                            // removing one keeps the connection point. Removing the other then
                            // sees cnt 1 and releases it.
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler added twice needs two
                            // remove calls. Breaking also keeps the loop from indexing past the
                            // shortened list.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnRemovedChildren event.
        /// </summary>
        public void add_OnRemovedChildren(IRnaNamespaceEvents_OnRemovedChildrenEventHandler A_1)
        {
            lock (this)
            {
                // Init also recreates the list that remove_ nulls when the last sink goes, so this
                // one check restores both fields.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                // Only the OnRemovedChildren slot is filled. This sink forwards removals and
                // ignores every other event it is sent.
                EvSink.m_OnRemovedChildrenDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnRemovedChildren event.
        /// </summary>
        public void remove_OnRemovedChildren(IRnaNamespaceEvents_OnRemovedChildrenEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks made by other add_ methods have a null field here and are skipped.
                        // The search therefore only ever matches sinks created by
                        // add_OnRemovedChildren.
                        if ((EvSink.m_OnRemovedChildrenDelegate != null) &&
                           EvSink.m_OnRemovedChildrenDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            // Example: a single sink gives cnt 1, so removing it releases the
                            // connection point and the next add_ runs Init again.
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnChangedChildren event.
        /// </summary>
        public void add_OnChangedChildren(IRnaNamespaceEvents_OnChangedChildrenEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the source a reference to the sink. The sink stays advised until a
                // matching remove_, Dispose or finalization unadvises it.
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnChangedChildrenDelegate = A_1;
                // The list keeps the sink reachable from managed code and holds its cookie for the
                // later Unadvise.
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnChangedChildren event.
        /// </summary>
        public void remove_OnChangedChildren(IRnaNamespaceEvents_OnChangedChildrenEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnChangedChildrenDelegate != null) &&
                           EvSink.m_OnChangedChildrenDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie stored by add_. The source stops calling
                            // this sink, while other sinks on the same connection point keep
                            // receiving events.
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                // ReleaseComObject drops the runtime's reference to the connection
                                // point right away, instead of leaving it to garbage collection,
                                // before the field is cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnReset event.
        /// </summary>
        public void add_OnReset(IRnaNamespaceEvents_OnResetEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                // This handler is reached through OnReset only. OnReset2 events need a handler
                // added with add_OnReset2.
                EvSink.m_OnResetDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnReset event.
        /// </summary>
        public void remove_OnReset(IRnaNamespaceEvents_OnResetEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Equals on a combined delegate requires the same invocation list in the
                        // same order. A sink added with a alone is not removed by passing a
                        // combined with b.
                        if ((EvSink.m_OnResetDelegate != null) &&
                           EvSink.m_OnResetDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnStateChange event.
        /// </summary>
        public void add_OnStateChange(IRnaNamespaceEvents_OnStateChangeEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnStateChangeDelegate = A_1;
                // The sink is added last, so it reaches the list only after Advise has succeeded.
                // ReleaseSinks relies on every listed sink holding a valid cookie.
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnStateChange event.
        /// </summary>
        public void remove_OnStateChange(IRnaNamespaceEvents_OnStateChangeEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    // The loop bound is the pre-removal count. It stays valid because the loop
                    // breaks right after its single RemoveAt.
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnStateChangeDelegate != null) &&
                           EvSink.m_OnStateChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Subscribes a security-token handler with the same sequence as the other add_ methods:
        /// under the provider lock it initializes the connection point if needed, advises a new
        /// sink, and stores the sink with its cookie.
        /// </summary>
        public void add_OnSecurityTokenChange(IRnaNamespaceEvents_OnSecurityTokenChangeEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnSecurityTokenChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }
        /// <summary>
        /// Removes the first sink whose security-token delegate equals A_1 and unadvises it. It
        /// releases the connection point when that sink was the last of any kind, and ignores a
        /// handler it cannot find.
        /// </summary>
        public void remove_OnSecurityTokenChange(IRnaNamespaceEvents_OnSecurityTokenChangeEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnSecurityTokenChangeDelegate != null) &&
                           EvSink.m_OnSecurityTokenChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnFTDSchemaReload event.
        /// </summary>
        public void add_OnFTDSchemaReload(IRnaNamespaceEvents_OnFTDSchemaReloadEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                // From here on, OnFTDSchemaReload calls on this sink reach A_1. If A_1 is null,
                // the sink stays advised but forwards nothing. remove_ cannot find such a sink,
                // since its search skips null fields, so only ReleaseSinks unadvises it.
                EvSink.m_OnFTDSchemaReloadDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnFTDSchemaReload event.
        /// </summary>
        public void remove_OnFTDSchemaReload(IRnaNamespaceEvents_OnFTDSchemaReloadEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnFTDSchemaReloadDelegate != null) &&
                           EvSink.m_OnFTDSchemaReloadDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            // Example: with three sinks advised, cnt is 3 and this branch is
                            // skipped, so the connection point remains for the other two.
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnEventRename event.
        /// </summary>
        public void add_OnEventRename(IRnaNamespaceEvents_OnEventRenameEventHandler A_1)
        {
            lock (this)
            {
                // A second add_ for any event finds the point already set and reuses it, so one
                // connection point serves all sinks.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnEventRenameDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnEventRename event.
        /// </summary>
        public void remove_OnEventRename(IRnaNamespaceEvents_OnEventRenameEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnEventRenameDelegate != null) &&
                           EvSink.m_OnEventRenameDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // If Unadvise throws, the exception leaves the lock and the method.
                            // The sink is already gone from the list, and the connection point
                            // stays held.
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnEventCopy event.
        /// </summary>
        public void add_OnEventCopy(IRnaNamespaceEvents_OnEventCopyEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                // Copy and rename sinks stay separate even though their handlers take the same
                // parameters, and each remove_ searches only its own field.
                EvSink.m_OnEventCopyDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnEventCopy event.
        /// </summary>
        public void remove_OnEventCopy(IRnaNamespaceEvents_OnEventCopyEventHandler A_1)
        {
            lock (this)
            {
                // After ReleaseSinks the list is null as well, so removing a handler after Dispose
                // does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnEventCopyDelegate != null) &&
                           EvSink.m_OnEventCopyDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnEventRestore event.
        /// </summary>
        public void add_OnEventRestore(IRnaNamespaceEvents_OnEventRestoreEventHandler A_1)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                // Each handler added opens another connection on the source, so N handlers mean N
                // sinks and N callbacks per event.
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnEventRestoreDelegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnEventRestore event.
        /// </summary>
        public void remove_OnEventRestore(IRnaNamespaceEvents_OnEventRestoreEventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((EvSink.m_OnEventRestoreDelegate != null) &&
                           EvSink.m_OnEventRestoreDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add handler for OnReset2 event.
        /// </summary>
        public void add_OnReset2(IRnaNamespaceEvents_OnReset2EventHandler A_1)
        {
            lock (this)
            {
                // After Dispose the point is null again, so adding a handler then passes this
                // check, runs Init and advises afresh.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                IRnaNamespaceEvents_SinkHelper EvSink = new IRnaNamespaceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(EvSink, out cookie);
                EvSink.m_dwCookie = cookie;
                EvSink.m_OnReset2Delegate = A_1;
                m_aEventSinkHelpers.Add(EvSink);
            }
        }

        /// <summary>
        /// Remove handler for OnReset2 event.
        /// </summary>
        public void remove_OnReset2(IRnaNamespaceEvents_OnReset2EventHandler A_1)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < cnt; index++)
                    {
                        IRnaNamespaceEvents_SinkHelper EvSink = (IRnaNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // As in every remove_, only sinks whose OnReset2 slot is set can match,
                        // and cnt still counts sinks of every event type.
                        if ((EvSink.m_OnReset2Delegate != null) &&
                           EvSink.m_OnReset2Delegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                            if (cnt <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///    Event provider constructor.
        /// </summary>
        public IRnaNamespaceEvents_EventProvider(object A_1)
        {
            // Only stores the container, and no connection point is sought until the first add_.
            // The cast throws InvalidCastException if A_1 does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1;
        }

        /// <summary>
        ///    Event provider Dispose method.
        /// </summary>
        public void Dispose()
        {
            // Calling Dispose twice does no harm: the second ReleaseSinks finds a null connection
            // point and does nothing.
            ReleaseSinks();
            // Keeps the runtime from finalizing this object again once Dispose has called
            // ReleaseSinks, which the finalizer runs too.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        ///    Event provider finalizer. A finalizer must not throw, so a failing Unadvise is dropped.
        /// </summary>
        ~IRnaNamespaceEvents_EventProvider()
        {
            try
            {
                // Runs only for providers that were not disposed, and unadvises whatever sinks
                // remain.
                ReleaseSinks();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        ///    Unadvises every sink still advised and releases the connection point, as the remove_
        ///    of the last handler does. The next add_ then runs Init again.
        /// </summary>
        private void ReleaseSinks()
        {
            lock (this)
            {
                // Null here means no sinks remain or none were ever added. The list is null too,
                // so there is nothing to iterate.
                if (m_ConnectionPoint != null)
                {
                    // Each listed sink holds a cookie from a successful Advise, and every one is
                    // unadvised before the point itself is released.
                    foreach (IRnaNamespaceEvents_SinkHelper EvSink in m_aEventSinkHelpers)
                    {
                        // If one Unadvise throws, the remaining sinks stay advised and the
                        // connection point is not released. When called from the finalizer, that
                        // exception is swallowed.
                        m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Clearing both fields restores the uninitialized state that add_ checks for.
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
