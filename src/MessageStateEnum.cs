namespace program
{
    /// <summary>
    /// Status of a sent message as the SMS service reports it.
    /// </summary>
    enum MessageStateEnum
    {
        Errored,
        Queried,
        Sent
    }
}
