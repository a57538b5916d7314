/// <summary>
/// Generic callback taking three values plus a fourth by reference, which it may write back.
/// </summary>
internal delegate void ByRefCallback<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, ref T4 arg4);
