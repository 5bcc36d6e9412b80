/// <summary>
/// Callback types used by the event dispatcher; the data variant receives the CEvent payload.
/// </summary>
public delegate void EventHandlerFunction();
public delegate void DataEventHandlerFunction(CEvent e);
