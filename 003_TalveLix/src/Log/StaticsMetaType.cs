namespace TalveLix.Log
{
    /// <summary>
    /// Members carry implicit values 0 to 3 in listed order; the lower-case show keeps its casing
    /// wherever the name is emitted.
    /// </summary>
    public enum StaticsMetaType
    {
        /// <summary>
        /// Reordering these changes their numeric values.
        /// </summary>
        Event, Error, Network, show,
    }
}
