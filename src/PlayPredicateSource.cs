/// <summary>
/// Named only by two delegate fields of GameResultProcessor (GameResultProcessor.cs:130-132) that
/// nothing sets or reads; it carries nothing.
/// </summary>
public class PlayPredicateSource
{
}
