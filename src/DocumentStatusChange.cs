namespace Data.Entities
{
    /// <summary>
    /// One status that a document has taken, in the order given by <see cref="OrderIndex"/>.
    /// </summary>
    public class DocumentStatusChange
    {
        public Guid Id { get; set; }

        public Guid DocumentId { get; set; }

        public Guid StatusId { get; set; }

        public int OrderIndex { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
