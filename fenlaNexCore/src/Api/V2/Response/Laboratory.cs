namespace fenlaNex.Core.Api.V2.Response
{
    /// <summary>
    /// A laboratory with its address and ways to reach it.
    /// </summary>
    public class GetLaboratoriesResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
    }

    /// <summary>
    /// A contact person of a laboratory; Picture holds the image bytes (empty when there is none).
    /// </summary>
    public class GetLaboratoryContactResponse
    {
        public byte[] Picture { get; set; }
        public string Title { get; set; }
        public string Firstname { get; set; }
        public string Name { get; set; }
        public string Position { get; set; }
        public string Phone { get; set; }
    }

    public class SendInquiryResponse { }
}
