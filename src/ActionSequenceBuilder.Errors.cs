using System;

public static partial class ActionSequenceBuilder
{
    /// <summary>Writes a caught exception to the error output.</summary>
    public static void ReportException(Exception ex)
    {
        Console.Error.WriteLine(ex);
    }
}
