/// <summary>
/// Chat views; the value is also the letOut type of a family chat message (1 left, 2 was removed).
/// </summary>
public enum ChatViewType
{
    Family = 2,
}
