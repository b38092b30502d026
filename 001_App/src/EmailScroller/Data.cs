namespace EmailScroller
{
    /// <summary>
    /// One email row: what was typed, and the row's cell while it shows.
    /// </summary>
    public class Data
    {
        public string Email { get; set; }
        public CellView CellView { get; set; }
    }
}
