// Small stand-in for the Message Dispatcher asset: it hands each message to its listeners at once.
using System;
namespace com.ootii.Messages;

public static class MessageDispatcher {
    public static event Action<string> MessageSent;
    public static void SendMessage(string type, float delay) => MessageSent?.Invoke(type);
}
