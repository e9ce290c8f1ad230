/// <summary>
/// The object return lets a handler pass a value back to the dispatcher.
/// </summary>
public delegate object EventDispatcherDelegate(string eventName, params object[] args);
public delegate object EventDispatcherDelegate<T>(string eventName, T arg0);
public delegate object EventDispatcherDelegate<T0, T1>(string eventName, T0 arg0, T1 arg1);
public delegate object EventDispatcherDelegate<T0, T1, T2>(string eventName, T0 arg0, T1 arg1, T2 arg2);
