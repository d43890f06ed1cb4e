// Stand-in for the UFPS global event system (vp_GlobalEvent), which can't be had here: callbacks
// registered under a name and sent by it, without an argument, with one, or returning an answer.
// A Send that nobody listens to does nothing.
using System;
using System.Collections.Generic;

public class vp_GlobalEventCallbacks<D> where D : Delegate
{
    protected static readonly Dictionary<string, D> m_callbacks = new Dictionary<string, D>();

    public static void Register(string name, D callback) => m_callbacks[name] = (D)Delegate.Combine(m_callbacks.GetValueOrDefault(name), callback);
    public static void Unregister(string name, D callback) => m_callbacks[name] = (D)Delegate.Remove(m_callbacks.GetValueOrDefault(name), callback);
}

public class vp_GlobalEvent : vp_GlobalEventCallbacks<Action>
{
    public static void Send(string name) => m_callbacks.GetValueOrDefault(name)?.Invoke();
}

public class vp_GlobalEvent<T> : vp_GlobalEventCallbacks<Action<T>>
{
    public static void Send(string name, T arg) => m_callbacks.GetValueOrDefault(name)?.Invoke(arg);
}

public class vp_GlobalEventReturn<R> : vp_GlobalEventCallbacks<Func<R>>
{
    public static R Send(string name) => m_callbacks.TryGetValue(name, out Func<R> callbacks) && callbacks != null ? callbacks() : default(R);
}
