namespace DLHelper.My;

/// <summary>
/// Gives the program its My.Application object, the only part of My that it uses.
/// </summary>
internal static class MyProject
{
    internal static MyApplication Application { get; } = new MyApplication();
}
