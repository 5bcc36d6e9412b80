/// <summary>
/// Callback types used by the event dispatcher; the data variant receives the CEvent payload.
/// </summary>
public delegate void EventHandlerFunction();
public delegate void DataEventHandlerFunction(CEvent e);

/// <summary>
/// The event handed to a DataEventHandlerFunction; data holds what the dispatcher sent with it.
/// </summary>
public class CEvent {
	public object data;

	public CEvent(object data){
		this.data = data;
	}
}
