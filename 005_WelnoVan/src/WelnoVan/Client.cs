namespace WelnoVan
{
    using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
    using System;

    /// <summary>
    /// One message and the address of the device it goes to or came from.
    /// </summary>
    public class RaiseArgs : EventArgs
    {
        public string Message { get; private set; }
        public IPAddress IPAddress { get; private set; }
        public RaiseArgs(string sMessage, IPAddress sIPAddress) { Message = sMessage; IPAddress = sIPAddress; }
    }
    /// <summary>
    /// Raises Event to every current subscriber; a Listener hooked up through Subscribe passes each
    /// message on as its own Response.
    /// </summary>
    public sealed class Publisher
    {
        // Any client can see this event.
        public event EventHandler<RaiseArgs> Event;
        public void RaiseEvent(string sData, IPAddress sIPAddress)
        {
            // Grab the variable of delegate type so that we don't 
            // run into problems with multiple threads.
            EventHandler<RaiseArgs> raiseEvent = Event;
        	
            if (null != raiseEvent)
            {
                // A new RaiseArgs is built only when someone is listening.
                RaiseArgs e = new RaiseArgs(sData, sIPAddress);
                raiseEvent(this, e);
            }
        }
    }
    public class Listener
    {
        public event EventHandler<RaiseArgs> Response;
    	public void Subscribe(Publisher publisher)
    	{
    		publisher.Event += new EventHandler<RaiseArgs>(HeardEvent);
    	}
    	public void Unsubscribe(Publisher publisher)
    	{
    		// Removal works even though this is a new delegate, because delegates compare equal by
    		// target and method; a second Subscribe adds a second copy, so each needs its own
    		// Unsubscribe.
    		publisher.Event -= new EventHandler<RaiseArgs>(HeardEvent);
    	}
        private void HeardEvent(object sender, RaiseArgs e)
        {
            ResponseEvent(e.Message, e.IPAddress);
        }
        private void ResponseEvent(string sData, IPAddress sIPAddress)
        {
            // Grab the variable of delegate type so that we don't 
            // run into problems with multiple threads.
            EventHandler<RaiseArgs> responseEvent = Response;
        	
            if (null != responseEvent)
            {
                RaiseArgs e = new RaiseArgs(sData, sIPAddress);
                // The sender is this Listener, not the original Publisher.
                responseEvent(this, e);
            }
        }
    }
}
