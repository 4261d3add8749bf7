namespace fenlaNex.Core.Enums
{
    /// <summary>
    /// Direction of a message exchanged with the laboratory (laboratory messages, data boxes).
    /// </summary>
    public enum MessageDirection
    {
        ToLaboratory,
        FromLaboratory
    }
}
