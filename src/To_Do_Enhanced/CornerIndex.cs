namespace To_Do_Enhanced
{
    /// <summary>
    /// Enums the different form corner options
    /// </summary>
    public enum CornerIndex
    {
        /// <summary>
        /// The values are stored as a ushort in FormCornerIndex. The setting's default of 3 is
        /// BottomRight, so the declaration order must not change.
        /// </summary>
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };
}
