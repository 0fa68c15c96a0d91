using pumpkin.events;

/// <summary>A click handler that takes the mouse event.</summary>
public delegate void ClickHandler(MouseEvent e);

/// <summary>A click handler that takes no arguments.</summary>
public delegate void ClickEventDelegate();

/// <summary>Turns a ClickHandler into the listener that addEventListener takes.</summary>
public static class ClickHandlerAdapter
{
	public static EventDispatcherCallback Adapt(ClickHandler handler)
	{
		return e => handler(e);
	}
}

/// <summary>Turns a ClickEventDelegate into the listener that addEventListener takes; the event is not passed on.</summary>
public static class ClickListenerAdapter
{
	public static EventDispatcherCallback Adapt(ClickEventDelegate handler)
	{
		return e => handler();
	}
}
